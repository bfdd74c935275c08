using UnityEngine;

/// <summary>
/// Holds the game-wide pause flag that the level timers and the AI switches read, and the flag the
/// level controllers clear when the player fails.
/// </summary>
public class Score : MonoBehaviour
{
    public static bool isPausee;
    public static bool haha;
}
