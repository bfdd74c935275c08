/*
 * Keeps a NevMesh component enabled from Start on, and enables it again each frame during an
 * unpaused attack.
 */
using UnityEngine;

public class activation_nevIdle : MonoBehaviour {
    public NevMesh nmesh;
    
	void Start () 
	{
        nmesh.enabled = true;
      
	}
	
	void Update ()
    {
       

        if (!Score.isPausee && FPSInputController.attack)
        {
            nmesh.enabled = true;
          

        }
	}
}
