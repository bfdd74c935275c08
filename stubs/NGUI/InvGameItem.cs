// Replacement for NGUI's inventory example classes (outside code that no registry serves), written
// from the scripts that call them: EquipItems, EquipRandomItem and UIEquipmentSlot.

/// <summary>
/// One copy of a base item, with its own quality and level.
/// </summary>
public class InvGameItem
{
    /// <summary>
    /// Twelve grades, from 0 to 11.
    /// </summary>
    public enum Quality
    {
        Junk,
        Poor,
        Plain,
        Fair,
        Good,
        Fine,
        Choice,
        Rare,
        Prime,
        Exquisite,
        Heroic,
        Mythic,
    }

    internal readonly InvBaseItem baseItem;
    public Quality quality;
    public int itemLevel;

    /// <summary>
    /// id is the base item's place in its database; nothing here reads it.
    /// </summary>
    public InvGameItem(int id, InvBaseItem baseItem)
    {
        this.baseItem = baseItem;
    }

    public string name { get { return baseItem.name; } }
}
