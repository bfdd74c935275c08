/*
 * Counts a level down from 70 seconds and draws its on-screen GUI. Start resets the static flags
 * and the clock. Update subtracts frame time and splits what is left into minutes, seconds and
 * hundredths, and OnGUI chooses which panels to draw from that state. When enemyLength equals 10,
 * showClearPanel is queued and sets next, which opens the clear panel; running out of time while
 * Status5.died is not 10 opens the fail panel instead.
 */
using UnityEngine;

public class TimerClass6 : MonoBehaviour
{
public AdmobMIRETRA_Interstitial x;
	public GameObject player;
	
	/// <summary>
	/// Only reset in this class; nothing here increments it, and Update ends the level when it
	/// equals 10.
	/// </summary>
	public static int enemyLength;
	/// <summary>
	/// Seconds left, static so other scripts can read or change it; OnGUI pins it to 1 after a
	/// clear and to 0 on a fail.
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
	public int i=0;
    public static bool levelRestart=false;

    public static bool MissionComplete_bool = false;
    public static bool GameOver_bool = false;
	/// <summary>
	/// Raised by each press of pause and cleared once the interstitial is requested, so one ad is
	/// requested per pause.
	/// </summary>
	public bool Pause_ad = false;
    public static bool isPausee;
    public Texture pas;
    public bool label;
    /// <summary>
    /// LevelClear and Death_Ad are cleared after their first interstitial and are not reset in
    /// Start, so the clear and fail panels each request one ad until a scene load recreates the
    /// component.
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
        myTimer = 70;
        MissionComplete_bool = false;
        GameOver_bool = false;
        isPausee = false;
	}
	void Update()
	{
		// True on every frame while the count stays at 10, so showClearPanel is queued again each
		// frame; each copy only sets next to true, so the repeats are harmless.
		if(enemyLength==10)
		{
            Invoke("showClearPanel", 2f);
				}
		// The gate reads Score.isPausee, not this class's flag; while this pause menu is open the
		// clock still holds, because timeScale 0 makes deltaTime 0.
		if(!(Score.isPausee))
			myTimer -= Time.deltaTime;
		
		isInMyTimer = true;		
		// Example: at 65.5 seconds the int cast gives 65, so minutes is 1 and seconds is 5, and
		// 6550 % 100 gives fraction 50, later shown as 01:05:50.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100; 
		
	// GetKey is true on every frame the key is held, so holding Z saves one screenshot per frame
	// at double resolution, numbered by i.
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
					        GUI.Label(new Rect (Screen.width*0.35f, Screen.height*0.3f, Screen.width*0.6f, Screen.height*0.1f), "Kill 10 Lion's in 70 Sec" , guiSkin.customStyles[0]);

					// OnGUI runs several times per frame, so hideLabel is queued many times in the
					// first four seconds; each call only clears label.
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
                    // timeScale is global and survives a scene load, so it is restored before
                    // scene 0 is loaded.
                    Application.LoadLevel(0);
                }
        }
        if (min)
        {
        	   GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), "4 Seconds Added",guiSkin.customStyles[15]);			
            Invoke("hideTimeAdded", 3f);
        }
        // This runs on every GUI pass after the clear. Setting myTimer to 1 keeps it above 0
        // despite Update's subtraction, so the fail branch below stays off.
        if (next) {
				if(LevelClear){
				x.showInterstitial ();LevelClear=false;}
            PlayerPrefs.SetInt("Level7Completed", 1);
            MissionComplete_bool = true;
            myTimer = 1;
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
	
       // Runs when time is out unless Status5.died equals 10; the clamp to 0 is repeated on each
       // pass because Update keeps subtracting.
       if (myTimer <= 0&&Status5.died!=10)
		{
		if(Death_Ad){
				x.showInterstitial ();Death_Ad=false;}
            myTimer = 0;
            GameOver_bool = true;
            Score.haha = false;
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0, Screen.width, Screen.height), levelfail);
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.43f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[10]))
            {
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.75f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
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

	/// <summary>
	/// Shows the large handheld activity indicator while the following scene loads.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
