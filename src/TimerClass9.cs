/*
 * Runs a 60-second level with an immediate-mode GUI. Update ticks the shared static timer down
 * unless Score.isPausee is set, and splits it into minutes, seconds and hundredths. OnGUI draws
 * the timer and the pause menu, and it draws the mission-complete panel once next is set or the
 * fail panel once time runs out. When enemyLength reaches 10, showClearPanel sets next two seconds
 * later. Each of pause, completion and failure shows an interstitial guarded by its own bool.
 * Start resets the static flags so a reloaded scene begins fresh.
 */
using UnityEngine;

public class TimerClass9 : MonoBehaviour {

	public AdmobVNTIS_Interstitial x;

	public GameObject player;
	public static int enemyLength;

	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	int minutes;
	int seconds;    
	int fraction;
	bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture levelfail;
	public bool Pause_ad;
	public bool next;
	public bool LevelClear = true;
	public bool Death_Ad = true;
	public static bool levelRestart = false;
	public static bool min;
	public int i;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool isPausee;
	public Texture pas;
	public  bool label;
	void Start () 
	{
		label = true;
		levelRestart = false;
		enemyLength = 0;
		next = false;
		player.SetActive (true);
		minutes = 0;
		seconds = 0;
		fraction = 0;

		myTimer = 60;
		MissionComplete_bool = false;
		GameOver_bool = false;
		isPausee = false;

	}

	void Update () 
	{
		// This is checked every frame, so another two-second showClearPanel call is queued on each
		// frame the count stays at 10; each call only sets next again.
		if (enemyLength == 10) {
			Invoke ("showClearPanel",2f);
		}

		if (!Score.isPausee) {
			myTimer -= Time.deltaTime;
		} 
		isInMyTimer = true;
		// Example: myTimer 42.5 gives minutes 0 (42 / 60), seconds 42, and fraction 50 (4250 %
		// 100).
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60; 
		fraction = (int)(myTimer * 100) % 100;

		if (Input.GetKey (KeyCode.Z)) {
			
			// Pressing Z saves a screenshot at twice the screen resolution, numbering each file
			// with i.
			Application.CaptureScreenshot("ScreenShot" + i + ".png",2);
			i++;
		}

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
		// The timer frame and pause button appear only during play: not paused, not cleared, and
		// with time left.
		if (!isPausee && !next && myTimer > 0) {
			GUI.DrawTexture (new Rect (Screen.width * 0.012f, Screen.height * 0.15f, Screen.width * 0.26f, Screen.height * 0.09f), time);
			if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.03f, Screen.width * 0.05f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles [31]) || Input.GetKeyDown (KeyCode.Escape)) {
				isPausee = true;
				Pause_ad = true;
				// A time scale of 0 makes Time.deltaTime zero, so the countdown in Update stops as
				// well.
				Time.timeScale = 0;
			}
		}

		if (label) {
			GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.30f, Screen.width * 0.6f, Screen.height * 0.1f), "Kill Only 10 Duck's in 60 Sec", guiSkin.customStyles [0]);
		
			// OnGUI runs several times per frame, so hideLabel is scheduled repeatedly until the
			// first call clears label after three seconds.
			Invoke ("hideLabel", 3f);
		}
		if (isPausee) {
			// Pause_ad makes the interstitial show only once per pause; the pause button sets it
			// again each time.
			if (Pause_ad) {
				x.showInterstitial ();
				Pause_ad = false;
			}
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), pas);
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.40f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [10]) || Input.GetKeyDown (KeyCode.R)) {
				// Time scale is global and carries into the reloaded scene, so it is restored
				// before loading.
				Time.timeScale = 1f;
				isPausee = false;
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.57f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [30]) || Input.GetKeyDown (KeyCode.E)) {
				isPausee = false;
				Time.timeScale = 1f;
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.74f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9]) || Input.GetKeyDown (KeyCode.M)) {
				Time.timeScale = 1f;
				Application.LoadLevel (0);
			}
		}

		// While min is true, the bonus notice is shown and hideTimeAdded is scheduled to clear it
		// after three seconds.
		if (min) {
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added", guiSkin.customStyles [15]);
			Invoke ("hideTimeAdded", 3f);
		}
		if (next) {
			if (LevelClear) {
				x.showInterstitial ();
				LevelClear = false;
			}

			// Pinning myTimer at 1 keeps the fail branch below, which needs myTimer <= 0, from
			// firing under the completion panel.
			myTimer = 1f;
			// This runs on every GUI pass while next is true, so the key is rewritten repeatedly.
			PlayerPrefs.SetInt ("Level10Completed",1);
			MissionComplete_bool = true;
			player.SetActive (false);

			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), missioncomplete);
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.43f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [10])) {
				Status5.died = 0;
				// After one second, load shows the activity spinner and then reloads this same
				// scene.
				Invoke ("load", 1);
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.75f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) {
				Application.LoadLevel (0);
			}
		}
		// Failure fires when time is out, unless Status5.died is exactly 10.
		if (myTimer <= 0 && Status5.died != 10) {
			if (Death_Ad) {
				x.showInterstitial ();
				Death_Ad = false;
			}
			// Clamps the countdown at zero while the fail panel is up.
			myTimer = 0;
			Score.haha = false;

			GameOver_bool = true;
			player.SetActive (false);

			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), levelfail);
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.43f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [10])) {
				levelRestart = true;
				Application.LoadLevel (Application.loadedLevel);

			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.75f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) {
				Application.LoadLevel (0);
			}
		}
		// Timer text is drawn only after Update has set isInMyTimer and while the round is still
		// running.
		if (isInMyTimer && !isPausee && !next && myTimer > 0) {
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.11f, Screen.height * 0.16f, Screen.width * 3,Screen.height * 3), textTime, guiSkin.customStyles [15]);
		}
	}
	void hideTimeAdded()
	{
		min = false;
	}

	void load()
	{
		Load ();
		Application.LoadLevel (Application.loadedLevel);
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
		// The large spinner style applies on Android, and StartActivityIndicator then shows it.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
