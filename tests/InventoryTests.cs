/*
 * Checks the inventory example in the launch scene: items equipped at start, the random-item
 * button, and the storage and weapon slots. Takili returns the name of the first object hung under
 * an attachment point, or null when that point is empty, so each test can check which prefab clone
 * is worn.
 */
using UnityEngine;
using Xunit;

/// <summary>The UI kit's inventory example, in the start's scene.</summary>
public class InventoryTests
{
    static string Takili(string nokta)
    {
        Transform t = GameObject.Find(nokta).transform;
        foreach (Transform c in t) return c.name;
        return null;
    }

    [Fact]
    public void EquipItems_EquipsItsItemsAtStart_AndRemovesItself()
    {
        Oyun.Baslat();
        Oyun.Komut("wait 1");
        InvEquipment e = Oyun.Bul<InvEquipment>("karakter");
        Assert.Equal("Sword", e.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
        Assert.Equal("Shield", e.GetItem(InvBaseItem.Slot.Shield).baseItem.name);
        // Equipping instantiates each item's prefab under its slot's point: the weapon under el,
        // the shield under kol.
        Assert.Equal("sword(Clone)", Takili("el"));
        Assert.Equal("shield(Clone)", Takili("kol"));
        Assert.Null(Oyun.Bul<EquipItems>("karakter"));
    }

    [Fact]
    public void AnUnknownItemId_IsWarned_AndNothingIsEquipped()
    {
        Oyun.Baslat();
        Oyun.Bul<EquipItems>("karakter").itemIDs = new[] { 99 };
        // The ID is swapped before the first frame runs, so the start-up equip sees only 99.
        Assert.Contains("Warning: Can't resolve the item ID of 99", Oyun.Komut("wait 1"));
        Assert.Null(Oyun.Bul<InvEquipment>("karakter").GetItem(InvBaseItem.Slot.Weapon));
        Assert.Null(Takili("el"));
    }

    [Fact]
    public void EquipRandomItem_WearsAnItemOfTheFirstDatabase_AndHangsItsPrefab()
    {
        Oyun.Baslat();
        Oyun.Komut("wait 1");
        InvEquipment e = Oyun.Bul<InvEquipment>("karakter");
        e.Replace(InvBaseItem.Slot.Weapon, null);
        e.Replace(InvBaseItem.Slot.Shield, null);
        Oyun.Komut("click bt_random_item");
        // Slot values index this array of attachment points; index 0 has none.
        string[] noktalar = { "", "el", "kol", "govde", "bas" };
        int takili = 0;
        foreach (InvBaseItem bi in InvDatabase.list[0].items)
        {
            InvGameItem gi = e.GetItem(bi.slot);
            if (gi == null) continue;
            takili++;
            Assert.Equal(gi.baseItem.attachment.name + "(Clone)", Takili(noktalar[(int)bi.slot]));
            Assert.InRange(gi.itemLevel, gi.baseItem.minItemLevel, gi.baseItem.maxItemLevel);
        }
        // Both slots were emptied first, so the single click must leave one or two items worn.
        Assert.InRange(takili, 1, 2);
    }

    [Fact]
    public void Slots_SwapTheItemInHand()
    {
        Oyun.Baslat();
        // Clicking a storage slot picks up its Axe and empties the slot; clicking the weapon slot
        // swaps the Axe in and hands back the Sword, and the last click drops the Sword into
        // storage.
        Oyun.Komut("wait 1\nclick slot_storage0");
        UIItemStorage depo = Oyun.Bul<UIItemStorage>("storage");
        Assert.Null(depo.GetItem(0));
        Oyun.Komut("click slot_weapon");
        Assert.Equal("Axe", Oyun.Bul<InvEquipment>("karakter").GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
        Assert.Equal("axe(Clone)", Takili("el"));
        Oyun.Komut("click slot_storage0");
        Assert.Equal("Sword", depo.GetItem(0).baseItem.name);
    }
}
