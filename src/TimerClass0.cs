/*
 * Runs a 30-second countdown for a level and draws its timer, win, fail and objective panels with
 * immediate-mode GUI. Update lowers the static myTimer while Score.isPausee is false and splits it
 * into minutes, seconds and hundredths, which OnGUI formats into the timer label. OnGUI picks a
 * panel from myTimer and the count in Status5.died: two with time left shows the win panel, whose
 * Continue button hands over to the objective panel through level_second, which then loads the
 * next scene. Time out first shows the fail panel. MissionComplete_bool and GameOver_bool are
 * static flags set here for other scripts to read.
 */
using UnityEngine;

public class TimerClass0 : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start sets it back to false.
    /// </summary>
    public static bool levelRestart;   //used in status5
    public GameObject player;


    public static float myTimer;

    public Texture timerframe;

    public bool isGameOver = false;

    public string textTime;
    private int minutes;
    private int seconds;
    private int fraction;
    private bool isInMyTimer = false;
    /// <summary>
    /// While true the win block may draw; the objective panel sets it false, so the win and
    /// objective panels never draw together.
    /// </summary>
    public bool next = true;

    public static bool Death_Ad = true;
    public bool indication;
    public bool startnow;
    public static int died;

    public static bool achieved;

    public Texture time;
    public GUISkin guiSkin;

    public Texture missioncomplete, missioncomplete1, levelfail, levelfail1;

    public GameObject cam;

    public bool level_second = false;

    public Texture objective_level2;

    public Texture objective2;

    public static bool MissionComplete_bool, GameOver_bool;  // For Status5

    void Start()
    {
        next = true;
        player.SetActive(true);
        cam.SetActive(false);
        minutes = 0;
        seconds = 0;
        fraction = 0;
        myTimer = 30;
        levelRestart = false;
        MissionComplete_bool = false;
        GameOver_bool = false;
    }

    void Update()
    { 
        // The countdown follows Time.deltaTime, so a 0.02 s frame takes 12.50 to 12.48, and it
        // holds still while Score.isPausee is true.
        if(Score.isPausee == false)
        myTimer -= Time.deltaTime;
        if (myTimer < 0) myTimer = 0;
        isInMyTimer = true;

        // Minutes and seconds come from the whole part of myTimer, the fraction from hundredths:
        // 75.42 gives 1, 15 and 42. The timer stops at zero, so once time is out it shows 00:00:00.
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
        GUI.DrawTexture(new Rect(Screen.width * .1f, Screen.height * .04f, Screen.width * .3f,
          Screen.height * .06f), time);

        // Winning needs two in Status5.died while time remains; this block stops once next is
        // cleared.
        if (Status5.died == 2 && myTimer > 0 && next == true) // For Countiue
        {
            PlayerPrefs.SetInt("Level1Completed", 1);     //For Complete level Scenes
            MissionComplete_bool = true;   //For status & Complete level Scenes
            // Pinning the timer at 1 on every GUI pass keeps the game-over test below, which needs
            // myTimer at or below 0, from also firing.
            myTimer = 1;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .31f, Screen.height * .05f, Screen.width * .42f, Screen.height * .9f), missioncomplete);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .37f, Screen.width * .3f, Screen.height * .13f), missioncomplete1);
            // Button looks come from guiSkin.customStyles, so each index used in this method must
            // exist in the skin.
            if(GUI.Button(new Rect(Screen.width * .4f, Screen.height * .6f, 
                Screen.width*.26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                
                    level_second = true;
                    
            }
            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .73f,
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }
        }


        // Time running out fails the level only while Status5.died is not two, so a win already on
        // screen is not replaced.
        if (myTimer <= 0 && Status5.died != 2) // For Game Over
        {
            GameOver_bool = true; // For Status & GameOver Scenes
            myTimer = 0;
            PlayerPrefs.SetInt("GameOver", 0);       //For GameOver Scenes
            
            Score.haha = false;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .31f, Screen.height * .05f, Screen.width * .42f, Screen.height * .9f), levelfail);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .37f, Screen.width * .3f, Screen.height * .1f), levelfail1);

            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .6f, 
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10]))
            {
                
                    Application.LoadLevel(Application.loadedLevel);
                    levelRestart = true;
                
            }
            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .73f,
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
              
                    Application.LoadLevel(0);
               
            }
        }
        // Raised by the Continue button; this panel stays up, with the timer held at 1, until one
        // of its buttons loads a scene.
        if (level_second == true)
        {
            next = false;
            myTimer = 1;
            GUI.DrawTexture(new Rect(Screen.width * .31f, Screen.height * .05f, Screen.width * .42f, Screen.height * .9f), objective_level2);
            GUI.DrawTexture(new Rect(Screen.width * .33f, Screen.height * .4f,
                Screen.width * .3f, Screen.height * .04f),objective2);
            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .6f,
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[8]))
            {
                    // Status5.died is static and outlives scene loads, so it is cleared here; load
                    // then runs two seconds later.
                    PlayerPrefs.SetInt("LevelSel2",2);
                    Status5.died = 0;
                    Invoke("load", 2f);
                
            }
            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .73f,
                Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }
        }


        if (isInMyTimer)
        {
            // Formats the values Update computed; 2.5 seconds left reads 00:02:50. Drawn last, so
            // it sits above any panel.
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            GUI.Label(new Rect(Screen.width * .23f, Screen.height * .045f, Screen.width * 3f, Screen.height * 3f), textTime, guiSkin.customStyles[15]);
        }
    }

    void load()
    {
        // Loads the next scene in build order, so build index 3 leads to 4.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

}
