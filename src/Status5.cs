using UnityEngine;

/// <summary>
/// Holds the player's kill count, which the level controllers read and reset.
/// </summary>
public class Status5 : MonoBehaviour
{
    public static int died;
}
