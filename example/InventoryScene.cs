// The inventory scene: NGUI's inventory example scripts on a character with four equipment slots
// and four storage places; the database holds five items, two of them weapons.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The order of these four slots also sets the items' slots in Inventory: item i takes slot i %
	/// 4, so the fifth item, Axe, wraps back to Weapon.
	/// </summary>
	public static readonly InvBaseItem.Slot[] InventorySlots =
		{ InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body, InvBaseItem.Slot.Boots };

	public static void Inventory()
	{
		string[] names = { "Sword", "Shield", "Armor", "Boots", "Axe" };
		var db = Obj("Database").Add<InvDatabase>();
		// Item i may have levels 1 + i to 10 + i, so Sword (0) spans 1-10 and Axe (4) spans 5-14.
		for (int i = 0; i < names.Length; i++)
			db.items.Add(new InvBaseItem
			{
				name = names[i],
				slot = InventorySlots[i % 4],
				minItemLevel = 1 + i,
				maxItemLevel = 10 + i,
				attachment = Engine.MakePrefab(Obj(names[i] + "Model")),
			});

		var character = Obj("Character");
		var equipment = character.Add<InvEquipment>();
		// 0 and 2 are the positions of Sword and Armor in the order the loop above added them.
		character.Add<EquipItems>(e => e.itemIDs = new[] { 0, 2 });
		foreach (var slot in InventorySlots)
		{
			// Concatenating the enum gives names such as WeaponPoint and WeaponSlot.
			Obj(slot + "Point", character).Add<InvAttachmentPoint>(p => p.slot = slot);
			var button = Button(slot + "Slot");
			var label = button.Add<UILabel>();
			button.Add<UIEquipmentSlot>(s => { s.equipment = equipment; s.slot = slot; s.label = label; });
		}

		Button("EquipRandom").Add<EquipRandomItem>(e => e.equipment = equipment);

		var storage = Obj("Storage").Add<UIItemStorage>(s => s.maxItemCount = 4);
		for (int i = 0; i < 4; i++)
		{
			// Each lambda captures its own copy; capturing i, a lambda run after the loop would
			// see 4.
			int place = i;
			var button = Button("Storage" + i);
			var label = button.Add<UILabel>();
			button.Add<UIStorageSlot>(s => { s.storage = storage; s.slot = place; s.label = label; });
		}
	}
}
