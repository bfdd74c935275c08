/*
 * Moves an object from PatrolBehavior to NevMesh control once the shared attack flag is raised
 * while Score.isPausee is false.
 */
using UnityEngine;

public class activation_nev : MonoBehaviour {
    public NevMesh nmesh;
    public PatrolBehavior pbehavior;
	void Start () 
	{
        nmesh.enabled = false;
        pbehavior.enabled = true;
	}
	
	void Update ()
    {
       

        if (!Score.isPausee && FPSInputController.attack)
        {
            nmesh.enabled = true;
            pbehavior.enabled = false;
            
        }
	}

}
