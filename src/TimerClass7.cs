/*
 * Runs a 50-second countdown for a level whose clear target is five in enemyLength, and draws the
 * matching GUI. Start resets the static flags and sets the clock. Update lowers the clock and
 * derives the displayed parts, while OnGUI draws the timer, pause menu, clear panel or fail panel
 * from those values. When the clear panel's button is pressed, load writes a LevelSel8 preference
 * and then moves on to the next build index.
 */
using UnityEngine;

public class TimerClass7 : MonoBehaviour
{
public AdmobMIRETRA_Interstitial x;
	public GameObject player;
	
	/// <summary>
	/// Start resets it to 0, and Update treats 5 as the clear target; this class never increments
	/// it.
	/// </summary>
	public static int enemyLength;
	/// <summary>
	/// Static clock shared with other scripts; Start sets it to 50 and OnGUI overwrites it after a
	/// clear or a fail.
	/// </summary>
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	int minutes;
	int seconds;
	int fraction;
	bool isInMyTimer;
	public bool indication=false;
	public bool startnow;
	public static int died;
	public static bool achieved;
    public Texture time;
    public GUISkin guiSkin;
    public Texture missioncomplete;
    public Texture levelfail;
    public bool next = false;
    public static bool min = false;
	/// <summary>
	/// Set with each pause and cleared after one interstitial request, so reopening pause requests
	/// another ad.
	/// </summary>
	public bool Pause_ad = false;
	public int i=0;
    public static bool levelRestart=false;

    public static bool MissionComplete_bool = false;
    public static bool GameOver_bool = false;
    public static bool isPausee;
    public Texture pas;
    public bool label;
    /// <summary>
    /// Each of these one-shot ad flags turns false after its first use and is not reset in Start,
    /// so it is restored only when a scene load recreates the component.
    /// </summary>
    public bool LevelClear = true;
    public bool Death_Ad = true;

    void Start()
    {
        label = true;
        levelRestart = false;
        enemyLength=0;
        next = false;
        player.SetActive(true);
        minutes = 0;
        seconds = 0;
        fraction = 0;
        myTimer = 50;
        MissionComplete_bool = false;
        GameOver_bool = false;
        isPausee = false;
	}
	void Update()
	{
		// Re-queues showClearPanel on every frame while the count stays at 5; next only ever
		// becomes true.
		if(enemyLength==5)
		{
			Invoke("showClearPanel", 2f);
		}
		// This is gated by Score.isPausee; this class's own pause freezes the clock through
		// timeScale 0 instead.
		if(!(Score.isPausee))
			myTimer -= Time.deltaTime;
		
		isInMyTimer = true;		
		// Example: at the start, 50 seconds gives (int)50 / 60 = 0 minutes, 50 % 60 = 50 seconds
		// and 5000 % 100 = 0, shown as 00:50:00.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100; 
		
	// Holding Z saves one screenshot every frame at twice the screen size, and i keeps the file
	// names distinct.
	if (Input.GetKey (KeyCode.Z)) {
			Application.CaptureScreenshot ("ScreenShot" + i + ".png", 2);
			i++;
		}
}
	void dead()
	{
	}
	void delay()
	{
		achieved=true;
	}
	void timestart()
	{
		indication=false;
		startnow=true;
	}

	void OnGUI()
	{
		// Pause controls appear only while the level is live (not paused, not cleared, time left);
		// Escape triggers the same pause.
		if(!isPausee&&!next&&myTimer>0)
		{
            GUI.DrawTexture(new Rect(Screen.width * 0.012f, Screen.height * 0.15f, Screen.width * 0.26f, Screen.height * 0.09f), time);
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.03f, Screen.width * .05f, Screen.height * .08f), "", guiSkin.customStyles[31]) || Input.GetKeyDown(KeyCode.Escape))
            {
                isPausee = true;
				Pause_ad=true;
                    Time.timeScale = 0;
            }
		}
        if(label)
				{
					        GUI.Label(new Rect (Screen.width*0.25f, Screen.height*0.3f, Screen.width*0.6f, Screen.height*0.1f), "Kill 5 Eagles before they Attack on Duck's" , guiSkin.customStyles[0]);

					// hideLabel is queued on every GUI pass while label is true, and each queued
					// call only sets it false again after four seconds.
					Invoke("hideLabel",4f);
				}
        if (isPausee ) {
				if(Pause_ad){
				x.showInterstitial ();Pause_ad=false;}
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0, Screen.width, Screen.height), pas);
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[10])|| Input.GetKeyDown(KeyCode.R))
            {
                    Time.timeScale = 1;
                isPausee = false;
                // Reloading the scene runs Start again, which resets the statics and puts the
                // clock back to 50.
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.57f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[30])|| Input.GetKeyDown(KeyCode.E))
            {
                isPausee = false;
                    Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.74f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9])|| Input.GetKeyDown(KeyCode.M))
            {
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
        }
        if (min)
        {
        	   GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added",guiSkin.customStyles[15]);
        
            Invoke("hideTimeAdded", 3f);
        }
		// Each GUI pass after the clear resets myTimer to 1, keeping it positive so the fail
		// branch below is skipped while this panel is up.
		if (next) {
				if(LevelClear){
				x.showInterstitial ();LevelClear=false;}
            myTimer = 1;
            PlayerPrefs.SetInt("Level8Completed", 1);
            MissionComplete_bool = true;
            player.SetActive(false);

            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0, Screen.width, Screen.height), missioncomplete);
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.43f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                Invoke("load", 1f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.75f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }

        }
	
       // Fail branch: time is out and Status5.died is not 5; myTimer is clamped to 0 on each pass
       // because Update keeps subtracting.
       if (myTimer <= 0&&Status5.died!=5)
		{
		if(Death_Ad){
				x.showInterstitial ();Death_Ad=false;}
            myTimer = 0;
            GameOver_bool = true;
            Score.haha = false;
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0, Screen.width, Screen.height), levelfail);
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.48f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[10]))
            {
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.8f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
            {
 
                Application.LoadLevel(0);

            }

        }
		if (isInMyTimer)
		{
		 if (!isPausee&&!next&&myTimer>0)
		 {
			textTime = string.Format("{0:00}:{1:00}:{2:00}",
				minutes, seconds, fraction);
				GUI.Label (new Rect (Screen.width * 0.11f, Screen.height * 0.16f, Screen.width * 3, Screen.height * 3), textTime,guiSkin.customStyles[15]);
		 }
		}
    }
    void hideTimeAdded()
    {
        min = false;
    }
    void load()
    {
        // The level-select preference is written before the activity indicator starts and the
        // scene at the next build index loads.
        PlayerPrefs.SetInt("LevelSel8", 8);
    	Load();
		Application.LoadLevel(Application.loadedLevel + 1);
    }
	void hideLabel()
	{
		label=false;
	}
	void showClearPanel()
	{
		next = true; 
	}

	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
