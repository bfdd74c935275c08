/*
 * Finishes the level once a collider tagged "gari" is inside this trigger. Update polls TriggerTag
 * every frame, then saves LevelSel4 as 4 and loads the obsario scene.
 */
using UnityEngine;

public class car_level : MonoBehaviour {

	public bool complete;
    public bool inTrigger;
    public Collider object_pick;
	
	// Use this for initialization
	void Start () 
	{
		complete = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
        TriggerTag();

		if (complete) 
		{
			PlayerPrefs.SetInt ("LevelSel4", 4);
			Application.LoadLevel ("obsario");
		}
	}

    void OnTriggerEnter(Collider other)
    {
        inTrigger = true;
        object_pick = other.collider;
    }

    void OnTriggerExit(Collider other)
    {
        // Any exit clears the flag, even if another collider is still inside the trigger.
        inTrigger = false;
    }

    void TriggerTag()
    {
        if (inTrigger && object_pick != null)
        {
            if (object_pick.tag == "gari")
            {
                complete = true;
              
              
            }
        }
    }
}
