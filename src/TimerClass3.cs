/*
 * Runs a timed hunting level with a 45-second countdown, a win panel after five kills, a fail
 * panel when time runs out, and a pause menu. Update lowers the static myTimer, splits it into
 * minutes, seconds and hundredths, and queues showClearPanel once enemyLength reaches 5. OnGUI
 * reads those values on each pass and picks a panel from the flags: next marks a win and isPausee
 * a pause.
 */
using UnityEngine;

public class TimerClass3 : MonoBehaviour
{
    public AdmobMIRETRA_Interstitial x;
    /// <summary>
    /// Static, with only an initializer, and Start never resets it or Death_Ad, so each of their
    /// x.showInterstitial calls happens at most once per run of the app rather than once per level
    /// load.
    /// </summary>
    public static bool LevelClear = true;
    public static bool Death_Ad = true;
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved;

	//Mission Completed
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture levelfail;
	public bool next;
	public static bool min;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public int i;

	//Lable


	public bool label;
    public bool Pause_ad;
    public static bool isPausee;
    //Pause
	public Texture pas;






	// Use this for initialization
	void Start ()
	{
		label = true;
		// Statics keep their values when a scene reloads, so Start resets them; without this a
		// restart would begin with the last run's kill count, result flags or pause state.
		levelRestart = false;
		enemyLength = 0;
		next =false;
		player.SetActive(true);
		minutes =0;
		seconds = 0;
		fraction =0;
		myTimer = 45f;
		MissionComplete_bool = false;
		GameOver_bool = false;
		isPausee = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Stays true on every frame after the fifth kill, so Invoke queues one more showClearPanel
		// each frame; each only sets next to true, so the repeats do no harm.
		if(enemyLength == 5)
		{
			Invoke("showClearPanel",2f);	
		}
		
		// Time.deltaTime is 0 while Time.timeScale is 0, so the pause menu below also stops the
		// countdown even though this check reads Score.isPausee rather than isPausee.
		if(!Score.isPausee)
		{
			myTimer -= Time.deltaTime;
		}
		
		isInMyTimer = true;
		// Example: myTimer 30.25 gives minutes 0, seconds 30 and fraction 3025 % 100 = 25, drawn
		// as 00:30:25.
		minutes = ((int)myTimer)/60;
		seconds = ((int)myTimer)%60;
		fraction = (int) (myTimer * 100) %100;
		if(Input.GetKey(KeyCode.Z))
			
		{
			// GetKey is true on every frame the key is held, so one file per frame is written and
			// numbered by i; the second argument renders at twice the screen size.
			Application.CaptureScreenshot("ScreenShot"+ i +".png", 2);
			i++;
		}
	} //update

	void dead()
	{
		
	}

	void delay()
	{
		achieved = true;
	}

	void timestart()
	{
		indication=false;
		startnow=true;
		
	}

	void OnGUI()
	{
		if(!isPausee)
		{
			if(!next && myTimer > 0)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.012f,Screen.height *0.15f,Screen.width*0.26f,Screen.height*0.09f), time);
				if(GUI.Button(new Rect(Screen.width*0.01f,Screen.height *0.03f,Screen.width*0.05f,Screen.height*0.08f),string.Empty, guiSkin.customStyles[31]) || Input.GetKeyDown(KeyCode.Escape))
				{
					isPausee = true;
                    Pause_ad = true;
					Time.timeScale = 0;
				}

				if(label)
				{
					GUI.Label(new Rect(Screen.width*0.35f,Screen.height *0.3f,Screen.width*0.6f,Screen.height*0.1f),"Kill 5 Deer's by Head Shot",guiSkin.customStyles[0]);
					// OnGUI runs several times per frame, so this queues many hideLabel calls; the
					// first clears label after 4 s of scaled time, and the rest change nothing.
					Invoke("hideLabel",4f);
				}


			}
		}

		if(isPausee)
		{
            if (Pause_ad)
            {
                x.showInterstitial();
                Pause_ad = false;
            }

			GUI.DrawTexture(new Rect(Screen.width*0,Screen.height *0,Screen.width,Screen.height), pas);
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.4f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10])  || Input.GetKeyDown(KeyCode.R))
			{
				// Time.timeScale is global and would stay 0 into the loaded scene, so it is
				// restored before reloading or leaving.
				Time.timeScale = 1;
				isPausee = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.57f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[30]) || Input.GetKeyDown(KeyCode.E))
			{
				isPausee = false;
				Time.timeScale = 1;
			}
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.74f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) || Input.GetKeyDown(KeyCode.M))
			{
				Time.timeScale = 1;
				Application.LoadLevel(0);
			}

		}

		if(min)
		{
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height *0.25f,Screen.width*20f,Screen.height*20f),"4 Seconds Added",guiSkin.customStyles[15]);
			Invoke("hideTimeAdded",3f);	
		}




		if(next)
		{

            if(LevelClear)
            {
                x.showInterstitial();
                LevelClear = false;
            }





			PlayerPrefs.SetInt("Level3Completed", 1);
			MissionComplete_bool = true;
			// This is rewritten on every pass while next is set, so the countdown that Update
			// keeps lowering never reaches 0 and the fail panel below stays off.
			myTimer = 1.0f;
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0, Screen.height *0,Screen.width,Screen.height),missioncomplete);
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.43f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[11]))
			{
				Status5.died = 0;
				Invoke("load",1f);
			
			}
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.75f,Screen.width*0.26f,Screen.height*0.11f), string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
			
			
		} //next

		// The fail panel needs the timer at or below 0 and Status5.died other than 5; myTimer is
		// pinned at 0 here, and Update only lowers it, so the panel stays up.
		if(myTimer<=0 && Status5.died != 5 )
		{
            if (Death_Ad)
            {
                x.showInterstitial();
                Death_Ad = false;
            }
			myTimer = 0;
			GameOver_bool= true;
			Score.haha = false;
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0,Screen.height *0,Screen.width,Screen.height),levelfail);
			
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.43f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10]))
			{
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.75f,Screen.width*0.26f,Screen.height*0.11f), string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
		} //gameover
		
		if(isInMyTimer  &&  isPausee == false  && !next && myTimer > 0)
		{
			textTime = string.Format("{0:00}:{1:00}:{2:00}",minutes,seconds,fraction);
			GUI.Label(new Rect(Screen.width*0.11f,Screen.height*0.16f,Screen.width*3f,Screen.height*3f),textTime,guiSkin.customStyles[15]);
		}
		
	}




	void hideTimeAdded()
	{
		min = false;
	}

	void load()
	{
		Application.LoadLevel("animation");
		Load();
	}

	void hideLabel()
	{
		label = false;
	}
	void showClearPanel()
	{
		next = true;
	}

	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}

} // class
