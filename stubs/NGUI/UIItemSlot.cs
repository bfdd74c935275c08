// Replacement for NGUI's inventory example classes (outside code that no registry serves), written
// from the scripts that call them: EquipItems, EquipRandomItem and UIEquipmentSlot.
using UnityEngine;

/// <summary>
/// A slot on screen: it shows its item's name, and a click swaps its item with the one that the
/// pointer holds.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
    /// <summary>
    /// The item that the pointer holds: one for every slot.
    /// </summary>
    internal static InvGameItem held;

    protected abstract InvGameItem observedItem { get; }

    /// <summary>
    /// Puts the item in the slot and returns the one that was there.
    /// </summary>
    protected abstract InvGameItem Replace(InvGameItem item);

    void OnClick()
    {
        held = Replace(held);
    }

    void OnGUI()
    {
        InvGameItem item = observedItem;
        if (item != null)
        {
            GUI.Label(new Rect(0, 0, Screen.width * 0.2f, Screen.height * 0.05f), item.name, null);
        }
    }
}
