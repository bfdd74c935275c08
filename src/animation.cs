using UnityEngine;

public class animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads CarLevel after eight seconds of scaled time, so a pause delays it.
		Invoke ("delay", 8f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void delay()
	{
		Application.LoadLevel ("CarLevel");
	}
}
