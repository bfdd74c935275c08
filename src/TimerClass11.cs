/*
 * Drives a level cleared by a single count in Status5.died, with a four-second mission message, a
 * pause menu and a clear panel drawn from OnGUI. The pause button or Escape sets Time.timeScale to
 * 0 and flags one interstitial; the pause menu's buttons, or R, E and M, reload the scene, resume,
 * or load scene 0. Once the clear condition holds, next hides the pause button and brings up the
 * clear panel with its own interstitial. Its Continue button resets the count and calls load to
 * save the selection and load the next scene.
 */
using UnityEngine;

public class TimerClass11 : MonoBehaviour
{
    /// <summary>
    /// Not assigned in Start, so it must be set in the Inspector before the first pause or level
    /// clear calls showInterstitial.
    /// </summary>
    public AdmobVNTIS_Interstitial x;
    public GameObject player;

    public static bool levelRestart = false;

    public static float myTimer;

    public Texture timerframe;

    public bool isGameOver = false;

    public bool indication;
    public bool startnow;
    public static int died;

    public static bool achieved;

    public GUISkin guiSkin;

    public Texture missioncomplete;

    public bool next=false;

    public bool LevelClear = true;

    public bool Pause_ad;
    public static bool MissionComplete_bool, GameOver_bool;  // For Status5

    public static bool isPausee; //For Pause

    public bool label;

    public Texture pas; //For pause texture

    void Start()
    {
        label = true;
        levelRestart = false;

        next = false;
        player.SetActive(true);

        MissionComplete_bool = false;
        GameOver_bool = false;
        isPausee = false;
    }

    void Update()
    {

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
        // Hidden once the clear panel is up, so the level cannot be paused behind it.
        if (isPausee == false && next == false)
        {
            if (GUI.Button(new Rect(Screen.width * .01f, Screen.height * .03f,
                Screen.width * .05f, Screen.height * .08f), string.Empty, guiSkin.customStyles[31]) || (Input.GetKeyDown(KeyCode.Escape)))
            {
                isPausee = true;
                Pause_ad = true;
                // Freezing scaled time also stops Invoke timers such as hideLabel and
                // showClearPanel until play resumes.
                Time.timeScale = 0;
            }
        }
        
     
            if (label)
            {
                GUI.Label(new Rect(Screen.width * .35f, Screen.height * .3f,
                Screen.width * .6f, Screen.height * .1f), "Kill Lion before Attack on Deer's",guiSkin.customStyles[0]);
                Invoke("hideLabel", 4);
            }
       
        if(isPausee == true)
        {
            
            if (Pause_ad == true)
            {
                x.showInterstitial();
                // Cleared after the first call so the interstitial shows once per pause.
                Pause_ad = false;
            }
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), pas);
            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .4f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10])||(Input.GetKeyDown(KeyCode.R)))
            {
                // Restored first because Time.timeScale carries over into the reloaded scene.
                Time.timeScale = 1;
                isPausee = false;
                    Application.LoadLevel(Application.loadedLevel);
                
            }
            if(GUI.Button(new Rect(Screen.width * .38f, Screen.height * .57f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[30])||Input.GetKeyDown(KeyCode.E))
            {
                // Resume only lowers the flag and restores time; the pause button is drawn again
                // on the next pass.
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

        // One kill clears this level; showClearPanel raises next after two seconds.
        if (Status5.died == 1)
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
            
            // Saved on every pass of the clear panel; the value stays 1.
            PlayerPrefs.SetInt("Level5Completed", 1);    //For Complete level Scenes
            MissionComplete_bool = true;   //For status & Complete level Scenes
            myTimer = 1;
            player.SetActive(false);
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), missioncomplete);
            if(GUI.Button(new Rect(Screen.width * .38f, Screen.height * .43f, 
                Screen.width*.26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                // The count is cleared first because Status5.died is static and would otherwise
                // carry into the next scene.
                Invoke("load", 1);
                
            }
            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .75f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }
        }

        
    }
    void load()
    {
        PlayerPrefs.SetInt("LevelSel5", 5);
        Load();
        // For example, from build index 5 this loads index 6.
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
