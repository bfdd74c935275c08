/*
 * Drives a level with no countdown: a four-second mission message, a pause menu and a level-clear
 * panel, all drawn from OnGUI. Pausing sets Time.timeScale to 0 and shows one interstitial through
 * x; the pause buttons, or the R, E and M keys, reload the scene, resume, or load scene 0. When
 * Status5.died reaches two, showClearPanel raises next after two seconds, which hides the pause
 * button and shows the clear panel. Its Continue button resets Status5.died and calls load, which
 * saves the level selection and loads the next scene.
 */
using UnityEngine;

public class TimerClass1 : MonoBehaviour
{
    public AdmobVNTIS_Interstitial x;
    public GameObject player;

    public static bool levelRestart=false;

    public static float myTimer;

    public Texture timerframe;

    public bool isGameOver = false;

    public bool indication;
    public bool startnow;
    public static int died;

    public static bool achieved;

    public GUISkin guiSkin;

    public Texture missioncomplete;

    public bool level_second = false;

    public bool next = false;

    public bool Death_Ad = true;
    public bool LevelClear = true;

    public bool Pause_ad;
    public static bool MissionComplete_bool, GameOver_bool;  // For Status5

    public static bool isPausee; //For Pause

    public bool label;

    public Texture pas; //For pause texture
    
    void Start()
    {
       
        levelRestart = false;

        label = true;
        // Looked up by object name, so a scene without that object makes GetComponent run on null
        // and throw.
        x = GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>();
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
        // The pause button is offered only while neither paused nor cleared; Escape pauses too.
        if (isPausee == false && next == false)
        {
            if(GUI.Button(new Rect(Screen.width * .01f, Screen.height * .03f,
                Screen.width * .05f, Screen.height * .08f), string.Empty, guiSkin.customStyles[31])||(Input.GetKeyDown(KeyCode.Escape)))
            {
                isPausee = true;
                Pause_ad = true;
                // A time scale of 0 freezes Time.deltaTime and Invoke timers, while OnGUI keeps
                // running so the pause menu still works.
                Time.timeScale = 0;
            }
        }
        
     
            if (label)
            {
                GUI.Label(new Rect(Screen.width * .35f, Screen.height * .3f,
                Screen.width * .6f, Screen.height * .1f), "Save the deer's from wild Deer's",guiSkin.customStyles[0]);
                // hideLabel clears label after four seconds of scaled time, so the message also
                // waits out a pause.
                Invoke("hideLabel", 4);
            }
       
        if(isPausee == true)
        {
            
            if (Pause_ad == true)
            {
                // Pause_ad is raised once per pause, so only one interstitial shows per pause
                // instead of one per GUI pass.
                x.showInterstitial();
                Pause_ad = false;
            }
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), pas);
            if (GUI.Button(new Rect(Screen.width * .38f, Screen.height * .4f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10])||(Input.GetKeyDown(KeyCode.R)))
            {
                // Time scale is global and survives a scene load, so it is restored before
                // reloading this scene.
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

        if (Status5.died == 2)
        {
            // Every GUI pass while the count is two schedules another call; each one only sets
            // next to true, so extra calls change nothing further.
            Invoke("showClearPanel", 2f);
        }

        if (next == true) // For Countiue
        {
            if (LevelClear)
            {
                // LevelClear keeps the interstitial to the first pass of the clear panel.
                x.showInterstitial();
                LevelClear = false;
            }
            
            PlayerPrefs.SetInt("Level2Completed", 1);    //For Complete level Scenes
            MissionComplete_bool = true;   //For status & Complete level Scenes
            myTimer = 1;
            player.SetActive(false);
            GUI.DrawTexture(new Rect(0 * Screen.width, 0 * Screen.height, 
                Screen.width, Screen.height), missioncomplete);
            if(GUI.Button(new Rect(Screen.width * .38f, Screen.height * .43f, 
                Screen.width*.26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                // Status5.died is static, so it is cleared before the next scene; load follows one
                // second later.
                Status5.died = 0;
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
        // Records the selection in PlayerPrefs and starts the device's small activity indicator
        // before loading the next scene in build order.
        PlayerPrefs.SetInt("LevelSel2", 2);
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
