using UnityEngine;

/// <summary>
/// Attach to a button to find a random item in the item database and add it to Inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	// Drag your inventory script here
	public InvEquipment equipment;

	/// <summary>
	/// Equips a random item from the first database; does nothing with no equipment or an empty
	/// list.
	/// </summary>
	void OnClick()
	{
		if (equipment == null) return;

		// Get a list of all the available item IDs
		System.Collections.Generic.List<InvBaseItem> itemList = InvDatabase.list[0].items;
		if (itemList.Count == 0) return;

		const int randomQuality = 12;

		// Pick a random item ID
		int index = Random.Range(0, itemList.Count);
		InvBaseItem bi = itemList[index];
	
		// Create a new item with a random level
		InvGameItem item = new InvGameItem(index, bi);
		item.quality = (InvGameItem.Quality)Random.Range(0, randomQuality);
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Add this item to the equipment
		equipment.Equip(item);
	}
}
