using UnityEngine;

/// <summary>
/// An item slot that shows and replaces the item held in one slot of the equipment.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
    public InvEquipment equipment;
    public InvBaseItem.Slot slot;

	protected override InvGameItem observedItem
	{
		get
		{
			// With no equipment assigned, the slot shows as empty.
			return (equipment != null) ? equipment.GetItem(slot) : null;
		}
	}

	protected override InvGameItem Replace (InvGameItem item)
	{
        // With no equipment, the offered item comes back unchanged and nothing is stored.
        return (equipment != null) ? equipment.Replace(slot, item) : item;
    }
}
