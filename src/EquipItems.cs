using UnityEngine;

/// <summary>
/// Attach this script to the root of a prefab, and this script will automatically add an equipment component and attach an item to it.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			var e = GetComponent<InvEquipment>();

			if (e == null)
			{
				e = gameObject.AddComponent<InvEquipment>();
			}

			// Quality is drawn from 0 to 11, since Random.Range excludes the upper int bound.
			int q = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					var gi = new InvGameItem(id, bi);
					gi.quality = (InvGameItem.Quality)Random.Range(0, q);
					gi.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					e.Equip(gi);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		// Removes only this script after one run; the equipment component stays.
		Destroy(this);
	}
}
