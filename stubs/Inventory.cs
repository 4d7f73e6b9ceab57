// Stand-in for NGUI's example inventory: base items and their database, game items, the
// equipment, the item storage and the clickable slots that show them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
		Boots
	}

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem
{
	public enum Quality
	{
		Broken,
		Cracked,
		Worn,
		Plain,
		Sturdy,
		Fine,
		Polished,
		Superior,
		Masterwork,
		Enchanted,
		Epic,
		Legendary
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The databases of the loaded scene.
	public static InvDatabase[] list
	{
		get { return FindObjectsOfType<InvDatabase>(); }
	}

	public static InvBaseItem FindByID(int id)
	{
		return list.SelectMany(db => db.items).FirstOrDefault(item => item.id == id);
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		items.TryGetValue(slot, out item);
		return item;
	}

	// Hands back what the slot held, or the item itself when it belongs to another slot.
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}

	public InvGameItem Equip(InvGameItem item)
	{
		return Replace(item.baseItem.slot, item);
	}
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	InvGameItem[] mItems;

	InvGameItem[] items
	{
		get { return mItems ?? (mItems = new InvGameItem[maxItemCount]); }
	}

	public InvGameItem GetItem(int slot)
	{
		return (slot >= 0 && slot < items.Length) ? items[slot] : null;
	}

	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= items.Length) return item;
		InvGameItem previous = items[slot];
		items[slot] = item;
		return previous;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;
	// The item in hand, one for the whole UI.
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace(InvGameItem item);

	void Update()
	{
		InvGameItem item = observedItem;
		if (label != null) label.text = (item == null) ? "" : item.quality + " " + item.baseItem.name + " " + item.itemLevel;
	}

	void OnClick()
	{
		mDraggedItem = Replace(mDraggedItem);
	}
}
