/*
 * Loads the Inventory example scene and checks the character's equipment through its InvEquipment
 * component: the items equipped at start, the RandomItem button, and clicks that move items
 * between slots, read back from the slot labels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : SceneTests
{
	/// <summary>
	/// The three equipment slots compared before and after a click to find which one changed.
	/// </summary>
	static readonly InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body };

	static InvEquipment Equipment()
	{
		return GameObject.Find("Character").GetComponent<InvEquipment>();
	}

	[Fact]
	public void EquipItemsEquipsKnownIdsOnce()
	{
		Example.Start("Inventory");
		InvGameItem sword = Equipment().GetItem(InvBaseItem.Slot.Weapon), armour = Equipment().GetItem(InvBaseItem.Slot.Body);
		Assert.Equal(new[] { "Sword", "Armour" }, new[] { sword.baseItem.name, armour.baseItem.name });
		Assert.InRange((int)sword.quality, 0, 11);
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.InRange(armour.itemLevel, 3, 12);
		// An unknown item ID is expected to be logged to the console instead of equipped.
		Assert.Contains("Can't resolve the item ID of 99", console.ToString());
		// The EquipItems component is expected to be removed once it has run.
		Assert.Null(GameObject.Find("Character").GetComponent<EquipItems>());
	}

	[Fact]
	public void RandomItemEquipsAnItemOfTheFirstDatabase()
	{
		Example.Start("Inventory");
		InvGameItem[] before = slots.Select(Equipment().GetItem).ToArray();
		Run("click RandomItem");
		InvGameItem[] changed = slots.Select(Equipment().GetItem).Where(item => !before.Contains(item)).ToArray();
		Assert.Single(changed);
		Assert.Contains(changed[0].baseItem, InvDatabase.list[0].items);
	}

	[Fact]
	public void ClicksMoveAnItemBetweenSlotsOfItsKind()
	{
		Example.Start("Inventory");
		string sword = GameObject.Find("Weapon").GetComponent<UILabel>().text, armour = GameObject.Find("Body").GetComponent<UILabel>().text;
		Assert.Contains("Weapon:  |", Run("click Weapon"));
		Assert.Contains("Body: " + armour + " |", Run("click Body"));
		// Clicking Body while holding the sword leaves the armour in place, so the sword only
		// lands in Storage1.
		Assert.Contains("Weapon:  | Shield:  | Body: " + armour + " | Storage1: " + sword + " |", Run("click Storage1"));
	}
}
