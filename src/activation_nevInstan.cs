/*
 * Holds a NevMeshInstan component off until the shared attack flag is set while the game is
 * unpaused.
 */
using UnityEngine;

public class activation_nevInstan : MonoBehaviour {
    public NevMeshInstan nmesh;
  
    void Start()
    {
        nmesh.enabled = false;

    }

    void Update()
    {

        if (!Score.isPausee && FPSInputController.attack)
        {
            nmesh.enabled = true;

        }
    }
}
