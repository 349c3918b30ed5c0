using UnityEngine;

/// <summary>
/// Simple example script of how the storage slot can be implemented.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// With no storage set, the slot shows nothing and Replace hands the item back unchanged.
	/// </summary>
	public UIItemStorage storage;
	public int slot = 0;

	/// <summary>
	/// Item that's being observed.
	/// </summary>

	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// Get a new item (if any) from the source.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
