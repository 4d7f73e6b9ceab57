using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is a simple script that, when clicked or tapped, will give a random eligible item to whichever
/// inventory the item has been assigned to.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
    public InvEquipment equipment;

    void OnClick ()
    {
        if (equipment == null) return;

        // Picks only from the first database. Zero items means nothing happens.
        List<InvBaseItem> choices = InvDatabase.list[0].items;
        if (choices.Count == 0) return;

        const int max = 12;
        // The integer Random.Range excludes its upper bound, so the index is always valid here.
        int itemID = Random.Range(0, choices.Count);
        InvBaseItem baseItem = choices[itemID];
        // The list index is passed as the item ID.
        InvGameItem item = new InvGameItem(itemID, baseItem);
        item.quality = (InvGameItem.Quality)Random.Range(0, max);
        item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
        equipment.Equip(item);
    }
}
