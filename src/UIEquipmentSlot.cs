using UnityEngine;

/// <summary>
/// Slot used for assigning equipment. Doesn't assume anything about the item -- can be a weapon, armor, or anything else.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	// Returns the item that this slot belongs to
	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	// Equip the specified item on the desired slot
	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment the item is returned unchanged, so the caller keeps holding it and the
		// slot reads as empty.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
