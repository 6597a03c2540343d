using UnityEngine;

/// <summary>
/// Use this script to holder several IDs of items you want the player to have in your game.
/// This script should be removed during play-time as soon as the equipment is done.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	/// <summary>
	/// Equips each listed item with a random quality and level, warns about unknown ids, then
	/// removes this component.
	/// </summary>
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ieq = GetComponent<InvEquipment>();
			if (ieq == null) ieq = gameObject.AddComponent<InvEquipment>();

			// Random.Range with ints leaves out 12, so quality runs 0 to 11.
			const int randomQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, randomQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					ieq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		// Runs even when the list is empty, so the component never stays around.
		Destroy(this);
	}
}
