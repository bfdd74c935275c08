// Replacement for NGUI's inventory example classes (outside code that no registry serves), written
// from the scripts that call them: EquipItems, EquipRandomItem and UIEquipmentSlot.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a character wears: one item a slot.
/// </summary>
public class InvEquipment : MonoBehaviour
{
    readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

    /// <summary>
    /// Puts the item in its base item's slot, and returns what was there before.
    /// </summary>
    public InvGameItem Equip(InvGameItem item)
    {
        return Replace(item.baseItem.slot, item);
    }

    /// <summary>
    /// Puts the item, or nothing, in the slot, and returns what was there before.
    /// </summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        InvGameItem previous = GetItem(slot);
        items[slot] = item;
        return previous;
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        items.TryGetValue(slot, out InvGameItem item);
        return item;
    }
}
