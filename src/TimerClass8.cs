/*
 * Drives a 60-second level countdown and its GUI, with the clear target set at 10 in enemyLength.
 * Start resets the shared static flags and the clock, and Update subtracts frame time and breaks
 * the remainder into display parts. OnGUI draws the timer, pause menu, clear panel or fail panel
 * depending on next, isPausee and myTimer. The clear panel's load step reloads the scene at the
 * current build index, so Start runs again and the clock returns to 60.
 */
using UnityEngine;

public class TimerClass8 : MonoBehaviour
{
public AdmobMIRETRA_Interstitial x;
	public GameObject player;
	
	/// <summary>
	/// Zeroed in Start; Update ends the level once it equals 10, and no code here raises it.
	/// </summary>
	public static int enemyLength;
	/// <summary>
	/// Static remaining time, readable by other scripts; OnGUI holds it at 1 after a clear and at 0
	/// after a fail.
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
	/// <summary>
	/// One interstitial request per pause: the pause button raises this flag, and the pause panel
	/// clears it after asking for the ad.
	/// </summary>
	public bool Pause_ad = false;
    public bool next = false;
    public static bool min = false;
	public int i=0;
    public static bool levelRestart=false;

    public static bool MissionComplete_bool = false;
    public static bool GameOver_bool = false;
    public static bool isPausee;
    public Texture pas;
    public bool label;
    /// <summary>
    /// These flags start true and each drops to false after one ad request; Start leaves them
    /// alone, so only a recreated component restores them.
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
        myTimer = 60;
        MissionComplete_bool = false;
        GameOver_bool = false;
        isPausee = false;
	}
	void Update()
	{
		// Queues showClearPanel on every frame once 10 is reached; repeated calls only set next
		// again.
		if(enemyLength==10)
		{
			Invoke("showClearPanel", 2f);
		}
		// Score.isPausee gates the subtraction, while this class's pause stops the clock by
		// zeroing timeScale.
		if(!(Score.isPausee))
			myTimer -= Time.deltaTime;
		
		isInMyTimer = true;		
		// Example: at 59.25 seconds the cast gives 59, so minutes is 0 and seconds is 59, and 5925
		// % 100 gives fraction 25, shown as 00:59:25.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100; 
		
	// Every frame with Z held writes another double-resolution screenshot, and i numbers the
	// files.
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
		// The pause button and timer frame show only during live play; Escape pauses just like a
		// click.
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
					        GUI.Label(new Rect (Screen.width*0.35f, Screen.height*0.3f, Screen.width*0.6f, Screen.height*0.1f), "Kill 10 Duck's in 60 Sec" , guiSkin.customStyles[0]);

					// Because OnGUI can run more than once per frame, hideLabel is queued
					// repeatedly during the first four seconds; every call just clears label.
					Invoke("hideLabel",4f);
				}
        if (isPausee ) {
				if(Pause_ad){
				x.showInterstitial ();Pause_ad=false;}
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0, Screen.width, Screen.height), pas);
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[10])|| Input.GetKeyDown(KeyCode.R))
            {
                    // timeScale is set back to 1 before the reload, as the menu button does too.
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
                // timeScale carries over into the next scene, so it is reset to 1 before scene 0
                // loads.
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
        }
        if (min)
        {
        	   GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added", guiSkin.customStyles[15]);
				
            Invoke("hideTimeAdded", 3f);
        }
        // After the clear this block runs on every GUI pass. Overwriting myTimer with 1 keeps it
        // positive against Update's subtraction, so the fail panel cannot also appear.
        if (next) {
				if(LevelClear){
				x.showInterstitial ();LevelClear=false;}
            myTimer = 1;
            PlayerPrefs.SetInt("Level9Completed", 1);
            MissionComplete_bool = true;
            player.SetActive(false);

            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0, Screen.width, Screen.height), missioncomplete);
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.43f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[10]))
            {
                Status5.died = 0;
                Invoke("load",1f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.75f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }

        }
	
       // Shown when time has run out and Status5.died is not 10; each pass re-clamps myTimer to 0
       // as Update keeps lowering it.
       if (myTimer <= 0&&Status5.died!=10)
		{
		if(Death_Ad){
				x.showInterstitial ();Death_Ad=false;}
            myTimer = 0;
            Score.haha = false;
            GameOver_bool = true;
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
    	// The large handheld activity indicator starts before the reload of the current build
    	// index.
    	Load();
	Application.LoadLevel(Application.loadedLevel);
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
