using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script will automatically equip new items onto the "Equipment" (InvEquipment) component on click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Items come only from the first database in the list.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		// Quality is drawn from 0 to 11, upper bound excluded.
		int q = 12;
 
		// Pick a random item from the database
		int index = Random.Range(0, items.Count);
		InvBaseItem bi = items[index];

		// Create a new item
		InvGameItem gi = new InvGameItem(index, bi);

		// Random item quality
		gi.quality = (InvGameItem.Quality)Random.Range(0, q);
		gi.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Equip it
		equipment.Equip(gi);
	}
}
