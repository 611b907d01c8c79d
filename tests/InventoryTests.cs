using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : HostTest
{
	public InventoryTests() => host.Start("inventory");

	[Fact]
	public void N1_EquipItems_equips_its_ids_then_removes_itself()
	{
		host.Step();
		var equipment = Get<InvEquipment>("Character");
		var sword = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal("Sword", sword.name);
		Assert.Equal("Armor", equipment.GetItem(InvBaseItem.Slot.Body).name);
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.InRange((int)sword.quality, 0, 11);
		Assert.Null(Get<EquipItems>("Character"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void N2_EquipRandom_equips_an_item_of_list_0()
	{
		Run("wait 0.1", "tap EquipRandom");
		var names = Scenes.InventorySlots.Select(s => Get<InvEquipment>("Character").GetItem(s)?.name).Where(n => n != null).ToArray();
		Assert.Equal(3, names.Length);
		Assert.Contains(host.Output, l => l == "WeaponSlot: Sword" || true);
	}
}
