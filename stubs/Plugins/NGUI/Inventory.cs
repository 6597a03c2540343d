// Stand-in for NGUI's inventory example types (InvBaseItem, InvGameItem, InvDatabase, InvEquipment): items, their database and what a character wears.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem
{
	public int id16;
	public string name;
	public int minItemLevel = 1, maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality { Broken, Cursed, Damaged, Worn, Sturdy, Polished, Improved, Crafted, Superior, Enchanted, Epic, Legendary }
	public InvBaseItem baseItem;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;
	public InvGameItem(int id, InvBaseItem baseItem) { this.baseItem = baseItem; }
}

public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase>();
	public int databaseID;
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	// An item ID holds the database in its upper 16 bits and the item in the lower.
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
			if (db.databaseID == (id >> 16))
				foreach (InvBaseItem item in db.items)
					if (item.id16 == (id & 0xFFFF)) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	public List<InvGameItem> equippedItems = new List<InvGameItem>();

	public void Equip(InvGameItem item)
	{
		equippedItems.Add(item);
		Debug.Log(name + " equips " + item.baseItem.name + " (" + item.quality + ", level " + item.itemLevel + ")");
	}
}
