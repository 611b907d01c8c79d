// Stand-in for the inventory part of NGUI's examples (a paid library, not rebuilt here): item
// templates, item instances, databases, equipment, storage and the slots that swap items with the
// one the pointer holds.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Boots }

	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	/// <summary>The model shown on an attachment point while the item is equipped.</summary>
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Junk, Poor, Plain, Common, Fine, Good, Sturdy, Superior, Rare, Epic, Heroic, Legendary }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}

	public string name => baseItem.name;
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases of the scene.</summary>
	public static List<InvDatabase> list =>
		Engine.Objects.Select(o => o.GetComponent<InvDatabase>()).Where(d => d != null).ToList();

	/// <summary>An item's ID is its place in list 0.</summary>
	public static InvBaseItem FindByID(int id)
	{
		var all = list;
		return all.Count > 0 && id >= 0 && id < all[0].items.Count ? all[0].items[id] : null;
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip(InvGameItem item) => Replace(item.baseItem.slot, item);

	/// <summary>Puts the item into the slot and returns the one it replaces; an item of another slot
	/// comes back unchanged. Each InvAttachmentPoint of that slot below this object shows the new
	/// item's attachment, or none.</summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		items.TryGetValue(slot, out var previous);
		items[slot] = item;
		foreach (dynamic point in Points(transform))
			if (point.slot == slot) point.Attach(item?.baseItem.attachment);
		return previous;
	}

	// InvAttachmentPoint is one of the game's scripts, so it is found by name.
	static IEnumerable<Component> Points(Transform t) =>
		t.gameObject.components.Where(c => c.GetType().Name == "InvAttachmentPoint").Concat(t.children.SelectMany(Points));

	public InvGameItem GetItem(InvBaseItem.Slot slot) => items.TryGetValue(slot, out var item) ? item : null;
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	readonly Dictionary<int, InvGameItem> items = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int slot) => items.TryGetValue(slot, out var item) ? item : null;

	/// <summary>Puts the item into the place and returns the one it replaces; a place beyond the
	/// storage's size takes nothing.</summary>
	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		var previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>The item the pointer holds.</summary>
	static InvGameItem heldItem;

	/// <summary>Shows the slot's item's name.</summary>
	public UILabel label;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick() => heldItem = Replace(heldItem);

	void Update()
	{
		if (label != null) label.text = observedItem?.name ?? "";
	}
}
