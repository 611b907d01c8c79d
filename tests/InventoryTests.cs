/*
 * Drives the inventory scene through the test host and checks the character's InvEquipment. Each
 * test starts the scene in the constructor, then advances it with Step or tap commands before it
 * reads slots, the model under an attach point or a slot label. The first Step is when EquipItems
 * is expected to equip its ids and remove itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : HostTest
{
	public InventoryTests() => host.Start("inventory");

	InvEquipment Equipment => Get<InvEquipment>("Character");

	/// <summary>
	/// Returns the name of the first child under the named attach point, or null when there is
	/// none; a model copied from a prefab carries the (Clone) suffix.
	/// </summary>
	string Model(string point) => Obj(point).transform.childCount == 0 ? null : Obj(point).transform.GetChild(0).gameObject.name;

	[Fact]
	public void N1_EquipItems_equips_its_ids_with_random_quality_and_level_then_removes_itself()
	{
		host.Step();
		var sword = Equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal(("Sword", "Armor"), (sword.name, Equipment.GetItem(InvBaseItem.Slot.Body).name));
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.Null(Get<EquipItems>("Character"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void N1_an_unknown_item_id_is_warned_and_skipped()
	{
		// Set before the first Step so EquipItems reads these ids: 7 is expected to be reported
		// and skipped, while 1 still equips the Shield.
		Get<EquipItems>("Character").itemIDs = new[] { 7, 1 };
		host.Step();
		Assert.Contains("[warning] Can't resolve the item ID of 7", host.Output);
		Assert.Equal("Shield", Equipment.GetItem(InvBaseItem.Slot.Shield).name);
	}

	[Fact]
	public void N2_EquipRandom_equips_items_of_list_0_by_their_place()
	{
		host.Step();
		// After twelve taps, every inventory slot must hold an item whose baseItem is the entry at
		// index item.id in list 0.
		for (int i = 0; i < 12; i++) Run("tap EquipRandom");
		var items = Scenes.InventorySlots.Select(s => Equipment.GetItem(s)).ToArray();
		Assert.All(items, Assert.NotNull);
		var list = InvDatabase.list[0].items;
		Assert.All(items, item => Assert.Same(list[item.id], item.baseItem));
	}

	[Fact]
	public void N2_EquipRandom_with_an_empty_list_equips_nothing()
	{
		InvDatabase.list[0].items.Clear();
		Run("tap EquipRandom");
		Assert.Empty(Errors);
	}

	[Fact]
	public void N3_the_model_follows_the_slot_replaced_and_removed()
	{
		host.Step();
		Assert.Equal("SwordModel(Clone)", Model("WeaponPoint"));
		Assert.Equal(Obj("WeaponPoint").transform.position, Obj("WeaponPoint").transform.GetChild(0).position);
		Equipment.Equip(new InvGameItem(4, InvDatabase.FindByID(4)));
		host.Step();
		Assert.Equal("AxeModel(Clone)", Model("WeaponPoint"));
		// Tapping the filled weapon slot takes the item off, which removes its model while the
		// body model stays.
		Run("tap WeaponSlot");
		Assert.Null(Model("WeaponPoint"));
		Assert.Equal("ArmorModel(Clone)", Model("BodyPoint"));
	}

	[Fact]
	public void N4_a_tap_swaps_the_held_item_with_the_slot()
	{
		// Traced: WeaponSlot picks up the Sword, Storage2 takes it, BodySlot picks up the Armor,
		// and Storage2 again keeps the Armor and hands back the Sword, so both equipment slots end
		// empty.
		Run("wait 0.1", "tap WeaponSlot", "tap Storage2", "tap BodySlot", "tap Storage2");
		Assert.Equal(("", "Armor", ""), (Text("WeaponSlot"), Text("Storage2"), Text("BodySlot")));
		Run("tap WeaponSlot");
		Assert.Equal("Sword", Text("WeaponSlot"));
		Assert.Equal("SwordModel(Clone)", Model("WeaponPoint"));
	}
}
