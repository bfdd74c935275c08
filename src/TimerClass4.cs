/*
 * Runs a level without a countdown: two kills lead, after 2 s, to a win panel whose Next button
 * swaps it for an objective panel that loads the following scene. Update queues showClearPanel
 * while enemyLength is 2. OnGUI draws whichever of the win, fail and objective panels its flags
 * select, enabling cam and disabling player when a result panel appears.
 */
using UnityEngine;

public class TimerClass4 : MonoBehaviour
{
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	public bool isGameOver;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;

	public bool level_second;
	public Texture objective_level2;

	public Texture objective2;



	public bool next;
	public static bool min;
	public int i;

	public static bool MissionComplete_bool;
	public static bool GameOver_bool;

    public static bool LevelClear = true;
    public static bool Death_Ad = true;


	// Use this for initialization
	void Start ()
	{
		// Statics survive scene loads, so they are reset here, and cam starts off until a result
		// panel turns it on.
		levelRestart = false;
		enemyLength = 0;
		next =false;
		player.SetActive(true);
		cam.SetActive(false);
		MissionComplete_bool = false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame at two kills queues another showClearPanel; the repeats only set next again,
		// until the objective screen has replaced the win screen.
		if(enemyLength == 2)
		{
			Invoke("showClearPanel",2f);	
		}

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

		if(min)
		{
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height *0.3f,Screen.width*20f,Screen.height*20f),"4 Seconds Added",guiSkin.customStyles[15]);
			// Each OnGUI pass queues another hideTimeAdded; the first one clears min 3 s later,
			// which hides the notice.
			Invoke("hideTimeAdded",3f);	
		}

		if(next)
		{
			PlayerPrefs.SetInt("Level4Completed", 1);
			MissionComplete_bool = true;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height *0.05f,Screen.width*0.42f,Screen.height*0.9f),missioncomplete);
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height *0.37f,Screen.width*0.3f,Screen.height*0.13f),missioncomplete1);
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height *0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[11]))
			{
				// Setting level_second makes the block at the end of OnGUI clear next, so the
				// objective panel replaces the win panel from the next pass on.
				level_second = true;
			
			}
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height *0.73f,Screen.width*0.26f,Screen.height*0.11f), string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
			
			
		} //next

		// This check does not depend on next and runs on every pass: whenever Status5.died is not
		// 1, the fail panel is drawn, and because IMGUI draws in call order it lies over the win
		// panel if both are active.
		if(Status5.died != 1)
		{
            GameOver_bool = true;
            Score.haha = false;
			PlayerPrefs.SetInt("GameOver", 0);
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height *0.05f,Screen.width*0.42f,Screen.height*0.9f),levelfail);
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height *0.37f,Screen.width*0.30f,Screen.height*0.10f),levelfail1);

			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height *0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10]))
			{
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height *0.73f,Screen.width*0.26f,Screen.height*0.11f), string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
		} //gameover

		if(level_second == true)
		{
			next = false;
			next = false;
			
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height *0.05f,Screen.width*0.42f,Screen.height*0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f,Screen.height *0.4f,Screen.width*0.3f,Screen.height*0.04f), objective2);

			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height *0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[1]))
			{
				Status5.died = 0;
				// load runs 2 s later, and the objective panel stays on screen meanwhile.
				Invoke("load",2f);
			
			}
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height *0.73f,Screen.width*0.26f,Screen.height*0.11f), string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
		}
		

		
	}


	void hideTimeAdded()
	{
		min = false;
	}

	void load()
	{
		PlayerPrefs.SetInt("LevelSel4", 4);
		Load();
		// The next scene is taken by build index, so from scene index 4 this loads index 5;
		// LevelSel4 is saved and the spinner started first.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	void showClearPanel()
	{
		// Update keeps queuing this call while enemyLength stays 2, so this guard stops a late
		// call from raising next again once the objective panel is showing.
		if(!level_second)
			next = true;
	}

	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}

} // class
