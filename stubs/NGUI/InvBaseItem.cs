// Replacement for NGUI's inventory example classes (outside code that no registry serves), written
// from the scripts that call them: EquipItems, EquipRandomItem and UIEquipmentSlot.

/// <summary>
/// An item as the database defines it: its name, the slot it is worn in and its level range.
/// </summary>
public class InvBaseItem
{
    public enum Slot
    {
        None,
        Head,
        Torso,
        Arms,
        Legs,
        Feet,
        RightHand,
        LeftHand,
    }

    public string name;
    public Slot slot;
    public int minItemLevel;
    public int maxItemLevel;
}
