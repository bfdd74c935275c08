using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	string resolution;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// G saves a double-size screenshot. The PlayerPrefs counter numbers the files across runs.
		if (Input.GetKeyDown (KeyCode.G)) {


			Screen.SetResolution (640, 1136, false);

			resolution = ""+Screen.width + "X" + Screen.height;

			Application.CaptureScreenshot("ScreenShot-"+resolution+"-"+PlayerPrefs.GetInt("number",0)+".png",2);
			PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number",0)+1);
		}
	}
}
