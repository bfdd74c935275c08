// Replacement for NGUI's inventory example classes (outside code that no registry serves), written
// from the scripts that call them: EquipItems, EquipRandomItem and UIEquipmentSlot.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// From min to max, both included.
    /// </summary>
    public static int RandomRange(int min, int max)
    {
        return Random.Range(min, max + 1);
    }
}
