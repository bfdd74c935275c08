using UnityEngine;

/// <summary>
/// Chase behaviour of a spawned animal; activation_nevInstan turns it on.
/// </summary>
public class NevMeshInstan : MonoBehaviour
{
}
