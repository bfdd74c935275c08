/*
 * Runs a 60-second level that needs ten in Status5.died before time runs out. Update counts
 * myTimer down whenever Score.isPausee is false and splits it into minutes, seconds and
 * hundredths, which OnGUI shows only during play; Update does not clamp the timer, so the fail
 * branch pins it at 0. Reaching ten with time left schedules showClearPanel, whose next flag
 * brings up the clear panel and an interstitial. Time out with any other count brings up the fail
 * panel and its own interstitial. The pause menu, opened by its button or Escape, freezes
 * Time.timeScale as in the other levels.
 */
using UnityEngine;

public class TimerClass2 : MonoBehaviour
{
    /// <summary>
    /// Not set in Start, so it must be assigned in the Inspector before any interstitial is shown.
    /// </summary>
    public AdmobVNTIS_Interstitial x;
    public GameObject player;

    public static bool levelRestart=false;

    public static float myTimer;

    public Texture timerframe;

    public bool isGameOver = false;

    public string textTime;
    private int minutes;
    private int seconds;
    private int fraction;
    private bool isInMyTimer = false;
    public bool indication;
    public bool startnow;
    public static int died;

    public static bool achieved;

    public Texture time;
    public GUISkin guiSkin;

    public Texture missioncomplete, levelfail;

       public bool next = false;
        public bool level_second = false;

     public bool Pause_ad;
    public static bool MissionComplete_bool, GameOver_bool;  // For Status5

    public static bool isPausee; //For Pause

    public bool label;

    public Texture pas; //For pause texture


    /// <summary>
    /// Each of these flags lets its interstitial show only once per scene load.
    /// </summary>
    public bool LevelClear = true;
    public bool Death_Ad = true;

    void Start()
    {
        
        levelRestart = false;

        label = true;

        next = false;
        player.SetActive(true);
        minutes = 0;
        seconds = 0;
        fraction = 0;
        // Sixty seconds, matching the time in the mission message.
        myTimer = 60;
        MissionComplete_bool = false;
        GameOver_bool = false;
        isPausee = false;
    }

    void Update()
    {
        // Only Score.isPausee gates the countdown here, but this class's own pause also stops it,
        // since Time.deltaTime is 0 while the time scale is 0.
        if(Score.isPausee == false)
        myTimer -= Time.deltaTime;
        isInMyTimer = true;

        // With 59.37 left this yields 0, 59 and 37; below zero the parts can turn negative, but
        // the label is hidden whenever myTimer is not above 0.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;
    }

    void dead()
    {

    }

    void delay()
    {
        achieved = true;
    }


    void timestart()
    {
        indication = false;
        startnow = true;
    }

    void OnGUI()
    {
        if (isPausee == false && next == false)
        {
            // The timer frame and pause button disappear when time is out, so the fail panel
            // cannot be paused.
            if (myTimer > 0)
            {
                GUI.DrawTexture(new Rect(Screen.width * .012f, Screen.height * .15f, Screen.width * .26f,
                  Screen.height * .09f), time);

                if (GUI.Button(new Rect(Screen.width * .01f, Screen.height * .03f,
                    Screen.width * .05f, Screen.height * .08f), string.Empty, guiSkin.customStyles[31]) || (Input.GetKeyDown(KeyCode.Escape)))
                {
                    isPausee = true;
                    Pause_ad = true;
                    Time.timeScale = 0;
                }
            }
        }
        
     
            if (label)
            {
                GUI.Label(new Rect(Screen.width * .35f, Screen.height * .3f,
                Screen.width * .6f, Screen.height * .1f), "Kill 10 Deer's in 60 Sec",guiSkin.customStyles[0]);
                Invoke("hideLabel", 4);
            }
       
        if(isPausee == true)
        {
            
            if (Pause_ad == true)
            {
                x.showInterstitial();
                Pause_ad = false;
            }
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), pas);
            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .4f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10])||(Input.GetKeyDown(KeyCode.R)))
            {
                Time.timeScale = 1;
                isPausee = false;
                    Application.LoadLevel(Application.loadedLevel);
                
            }
            if(GUI.Button(new Rect(Screen.width * .38f, Screen.height * .57f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[30])||Input.GetKeyDown(KeyCode.E))
            {
                isPausee = false;
                Time.timeScale = 1;
            }
            if(GUI.Button(new Rect(Screen.width * .38f, Screen.height * .74f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9])||Input.GetKeyDown(KeyCode.M))
            {
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }


        }


        // Worked case: ten is reached with 0.5 s left; showClearPanel still fires two seconds
        // later, and meanwhile the fail test below stays off because it needs the count to differ
        // from ten.
        if (Status5.died == 10 && myTimer > 0)
        {
            Invoke("showClearPanel", 2f);
        }

        if (next == true) // For Countiue
        {
            if (LevelClear)
            {
                x.showInterstitial();
                LevelClear = false;
            }
            
            PlayerPrefs.SetInt("Level3Completed", 1);    //For Complete level Scenes
            MissionComplete_bool = true;   //For status & Complete level Scenes
            myTimer = 1;
            player.SetActive(false);
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), missioncomplete);
            if(GUI.Button(new Rect(Screen.width * .38f, Screen.height * .43f, 
                Screen.width*.26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                // The static count is cleared first; load runs one second later and loads the next
                // scene in build order.
                Invoke("load", 1f);
                
            }
            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .75f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }
        }
        // Fails only when the count is not ten, so a cleared level whose timer ran out during the
        // delay is not shown as failed.
        if (myTimer <= 0 && Status5.died != 10) // For Game Over
        {
            if (Death_Ad)
            {
                x.showInterstitial();
                Death_Ad = false;
            }
            
            Score.haha = false;
            GameOver_bool = true; // For Game Over Scenes
            // Pins the timer at 0 on every pass, since Update keeps subtracting below zero.
            myTimer = 0;
            player.SetActive(false);
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), levelfail);


            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .43f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10]))
            {
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);
                
            }
            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .75f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
               
            }
        }
        // The countdown shows only during play: not paused, not cleared and with time above 0.
        if (isInMyTimer && isPausee == false && next == false && myTimer > 0)
        {
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            GUI.Label(new Rect(Screen.width * .11f, Screen.height * .16f, Screen.width * 3f, Screen.height * 3f), textTime, guiSkin.customStyles[15] );
        }
    }
    void load()
    {
        // Saves the level selection, starts the small activity indicator and loads the next scene
        // in build order.
        PlayerPrefs.SetInt("LevelSel3", 3);
        Load();
        Application.LoadLevel(Application.loadedLevel + 1);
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
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
    }
}
