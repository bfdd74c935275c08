using UnityEngine;

/// <summary>
/// Chase behaviour of an animal; the AI switches turn it on and off.
/// </summary>
public class NevMesh : MonoBehaviour
{
}
