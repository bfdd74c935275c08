using UnityEngine;

/// <summary>
/// This script will equip a random item from the inventory when clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// We have full access to the items that have already been defined
		System.Collections.Generic.List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		// Grab the number of item quality types
		int maxQuality = 12;

		// Pick a random base item
		int index = Random.Range(0, items.Count);
		InvBaseItem item = items[index];

		// Create a game item from it, assigning a random quality
		InvGameItem gi = new InvGameItem(index, item);
		gi.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		gi.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);

		// Equip the item
		equipment.Equip(gi);
	}
}
