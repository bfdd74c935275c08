using UnityEngine;

/// <summary>
/// Patrol behaviour of an animal; activation_nev turns it off once the player attacks.
/// </summary>
public class PatrolBehavior : MonoBehaviour
{
}
