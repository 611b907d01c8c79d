/*
 * On start, looks up each listed ID in InvDatabase, builds an item with random quality and level,
 * and equips it on this object's InvEquipment, adding that component if it is missing.
 */
using UnityEngine;

/// <summary>
/// Script that will equip all items with the specified randomized IDs.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ieq = GetComponent<InvEquipment>();
			if (ieq == null) ieq = gameObject.AddComponent<InvEquipment>();

			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int baseItemID = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(baseItemID);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(baseItemID, baseItem);
					// The integer Random.Range excludes its upper bound, so quality is 0 through
					// 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					ieq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + baseItemID);
			}
		}
		// Removes only this component, so the equipping runs once per object.
		Destroy(this);
	}
}
