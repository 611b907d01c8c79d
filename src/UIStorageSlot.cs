using UnityEngine;

/// <summary>
/// Slot used for the inventory itself. Allows for easy swapping of items already within the inventory.
/// This component is meant to be used with InvGameItem.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot;

	// Returns the item that this slot belongs to
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	// Replace the item
	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without storage the same item comes back, so nothing is placed and observedItem stays
		// null.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
