/*
 * Runs a 35-second timed level that is won with four kills, with the same pause menu, win panel
 * and fail panel as TimerClass3. Update lowers myTimer and queues showClearPanel at four kills.
 * OnGUI draws the panel its flags select and calls x.showInterstitial once per LevelClear,
 * Death_Ad or Pause_ad flag. Winning saves progress and loads the next scene by build index.
 */
using UnityEngine;

public class TimerClass5 : MonoBehaviour
{
    public AdmobMIRETRA_Interstitial x;
    /// <summary>
    /// Unlike the static ones in TimerClass3, these are instance fields, so each scene load brings
    /// a new component with fresh values and the win and fail calls can happen again on every
    /// attempt.
    /// </summary>
    public bool LevelClear = true;
    public bool Death_Ad = true;
	public static bool levelRestart = false;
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
	public bool Pause_ad;
	public int i;

	public static bool MissionComplete_bool;
	public static bool GameOver_bool;

	//Lable
	public bool label;
	public static bool isPausee;
	//Pause
	public Texture pas;

	// Use this for initialization
	void Start ()
	{

		label = true;
		// Statics keep their values across scene loads, so Start resets them; myTimer restarts at
		// 35 s.
		levelRestart = false;
		enemyLength = 0;
		next =false;
		player.SetActive(true);
		minutes =0;
		seconds = 0;
		fraction =0;
		myTimer = 35f;
		MissionComplete_bool = false;
		GameOver_bool = false;
		isPausee = false;

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame at four kills queues another showClearPanel; the repeats only set next again.
		if(enemyLength == 4)
		{
			Invoke("showClearPanel",2f);	
		}
		
		if(!Score.isPausee)
		{
			// While Time.timeScale is 0, Time.deltaTime is 0 as well, so the pause menu stops the
			// countdown.
			myTimer -= Time.deltaTime;
		}
		
		isInMyTimer = true;
		// Example: at the start, 35.0 gives 0 minutes, 35 seconds and fraction 0, drawn as
		// 00:35:00.
		minutes = ((int)myTimer)/60;
		seconds = ((int)myTimer)%60;
		fraction = (int) (myTimer * 100) %100;
		if(Input.GetKey(KeyCode.Z))
		{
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
			}
		}

		// This is drawn outside the pause check but before the pause and result panels, so their
		// full-screen textures cover it; each pass queues another hideLabel, and the first clears
		// label after 4 s.
		if(label)
		{
			GUI.Label(new Rect(Screen.width*0.25f,Screen.height *0.3f,Screen.width*0.6f,Screen.height*0.1f),"Kill 4 Lion's before they Attack On Deer's",guiSkin.customStyles[0]);
			Invoke("hideLabel",4f);
		}
		

		if(isPausee)
		{
            if (Pause_ad)
            {
                // Pause_ad is set together with the pause, so this call happens once per pause
                // before the flag is cleared.
                x.showInterstitial();
                Pause_ad = false;
            }




			GUI.DrawTexture(new Rect(Screen.width*0,Screen.height *0,Screen.width,Screen.height), pas);
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height *0.4f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10]) || Input.GetKeyDown(KeyCode.R))
			{
				Time.timeScale = 1;
				isPausee = false;
				// Time.timeScale is global and would stay 0 into the reloaded scene, so it is
				// reset first.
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

            if (LevelClear)
            {
                x.showInterstitial();
                LevelClear = false;
            }





			// This is reset on each pass while next holds; between passes Update lowers myTimer by
			// one frame's deltaTime, so it stays above 0 unless a single frame lasts a second or
			// more.
			myTimer = 1.0f;
			PlayerPrefs.SetInt("Level6Completed", 1);
			MissionComplete_bool = true;
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0,Screen.height *0,Screen.width,Screen.height),missioncomplete);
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
		
		// Time running out fails the level unless Status5.died equals 4; myTimer is pinned at 0
		// here, and Update only lowers it, so the panel stays up.
		if(myTimer<=0 && Status5.died != 4 )
		{
            if (Death_Ad)
            {
                x.showInterstitial();
                Death_Ad = false;
            }
			myTimer = 0;
			GameOver_bool = true;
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
		
		// isInMyTimer turns true in the first Update, which runs before that frame's OnGUI, so the
		// clock never shows values that have not been computed.
		if(isInMyTimer  && isPausee == false && !next && myTimer > 0)
		{
			textTime = string.Format("{0:00}:{1:00}:{2:00}",minutes,seconds,fraction);
			GUI.Label(new Rect(Screen.width*0.11f,Screen.height*0.16f,Screen.width*3f,Screen.height*3f),textTime,guiSkin.customStyles[15]);
		}
		
	}




	void hideTimeAdded()
	{
		min = false;
	}

	void hideLabel()
	{
		label = false;
	}

	void load()
	{
		PlayerPrefs.SetInt("LevelSel6", 6);
		Load();
		// This loads the scene after the current one in build order, for example index 6 to 7,
		// after saving LevelSel6 and starting the spinner.
		Application.LoadLevel(Application.loadedLevel + 1);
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
}
