using UnityEngine;

/// <summary>
/// Holds the flag that is set while the player attacks; the AI switches read it.
/// </summary>
public class FPSInputController : MonoBehaviour
{
    public static bool attack;
}
