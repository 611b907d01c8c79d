using UnityEngine;

/// <summary>
/// Add this script to a button to make is equip a new random item every time the button is clicked on.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Get the list of all items
		var items = InvDatabase.list[0].items;
		// Guards Random.Range(0, 0) on an empty list; only list 0 is ever drawn from.
		if (items.Count == 0) return;

		// Max quality on a randomized item
		int maxQuality = 12;

		// Randomize the item
		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];
		// The item's position in list 0 is passed as its ID.
		InvGameItem gameItem = new InvGameItem(index, baseItem);
		// Quality is 0 to 11, since the integer max is exclusive.
		gameItem.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip the item
		equipment.Equip(gameItem);
	}
}
