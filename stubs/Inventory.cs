// Stand-in for the UI kit's inventory example base classes: not the kit's code, written from the
// example scripts in src/ that use them. Databases of items found by id, equipment that wears one
// item a slot and hangs its prefab at the matching attachment point, storage by index, and slots
// that swap the item in hand.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A database of items; every database in the scene is in list.</summary>
public class InvDatabase : MonoBehaviour
{
	static readonly List<InvDatabase> mList = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	public static List<InvDatabase> list
	{
		get
		{
			mList.RemoveAll(d => d == null);
			return mList;
		}
	}

	void Awake ()
	{
		mList.Add(this);
	}

	/// <summary>The item with that id in any database, or null.</summary>
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id16 == id) return item;
		return null;
	}
}

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Head }

	public int id16;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;

	/// <summary>What hangs at the attachment point while the item is worn.</summary>
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Broken, Worn, Used, Plain, Good, Fine, Superior, Rare, Epic, Heroic, Mythic, Legendary }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem bi)
	{
		this.id = id;
		baseItem = bi;
	}
}

/// <summary>One item a slot; the worn item's prefab hangs at the attachment point of its slot.</summary>
public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item)
	{
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>Wears item in slot and gives back what was there; an item of another slot is refused.</summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		items[slot] = item;
		// The attachment points are the game's own script (InvAttachmentPoint), found by name.
		foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>())
		{
			if (mb.GetType().Name != "InvAttachmentPoint") continue;
			dynamic ap = mb;
			if (ap.slot == slot) ap.Attach(item != null ? item.baseItem.attachment : null);
		}
		return prev;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		return items.TryGetValue(slot, out InvGameItem item) ? item : null;
	}
}

/// <summary>Items kept by index.</summary>
public class UIItemStorage : MonoBehaviour
{
	public InvGameItem[] items = new InvGameItem[8];

	public InvGameItem GetItem (int slot)
	{
		return slot >= 0 && slot < items.Length ? items[slot] : null;
	}

	public InvGameItem Replace (int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= items.Length) return item;
		InvGameItem prev = items[slot];
		items[slot] = item;
		return prev;
	}
}

/// <summary>A slot that shows one item; a click swaps the item in hand with the slot's.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem mDraggedItem;

	abstract protected InvGameItem observedItem { get; }

	abstract protected InvGameItem Replace (InvGameItem item);

	void OnClick ()
	{
		mDraggedItem = Replace(mDraggedItem);
	}
}
