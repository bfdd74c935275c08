// Replacement for NGUI's inventory example classes (outside code that no registry serves), written
// from the scripts that call them: EquipItems, EquipRandomItem and UIEquipmentSlot.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A scene's list of base items.
/// </summary>
public class InvDatabase : MonoBehaviour
{
    public List<InvBaseItem> items = new List<InvBaseItem>();

    /// <summary>
    /// The scene's databases, in the order they were made.
    /// </summary>
    public static List<InvDatabase> list
    {
        get { return Engine.objects.SelectMany(o => o.GetComponents<InvDatabase>()).ToList(); }
    }

    /// <summary>
    /// The item at index id of the first database, or null when there is none.
    /// </summary>
    public static InvBaseItem FindByID(int id)
    {
        List<InvDatabase> databases = list;
        if (databases.Count == 0 || id < 0 || id >= databases[0].items.Count) return null;
        return databases[0].items[id];
    }
}
