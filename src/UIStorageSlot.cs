using UnityEngine;

/// <summary>
/// An item slot that shows and replaces the item held at one index of the item storage.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
    public int slot = 0;

	protected override InvGameItem observedItem
	{ 
		get
		{
			// With no storage assigned, the slot shows as empty.
			return (storage != null) ? storage.GetItem(slot) : null;
		}
	}

	protected override InvGameItem Replace (InvGameItem item)
	{
        // With no storage, the offered item is handed back and nothing is stored.
        return (storage != null) ? storage.Replace(slot, item) : item;
    }
}
