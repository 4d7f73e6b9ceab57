/*
 * Sets up starting equipment once at scene start. For each listed ID, it looks up the base item,
 * gives it a random quality and a level within the item's range, and equips it. It adds an
 * InvEquipment component if the object has none.
 */
using UnityEngine;

/// <summary>
/// This is a simple script that will automatically populate the inventory with desired items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
    public int[] itemIDs;

    void Start ()
    {
        if (itemIDs != null && itemIDs.Length > 0)
        {
            InvEquipment eq = GetComponent<InvEquipment>();

            if (eq == null)
            {
                eq = gameObject.AddComponent<InvEquipment>();
            }

            // Random.Range with ints excludes the upper bound, so quality is drawn from 0 to 11.
            const int max = 12;

            for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
            {
                int id = itemIDs[i];

                InvBaseItem baseItem = InvDatabase.FindByID(id);

                if (baseItem != null)
                {
                    InvGameItem item = new InvGameItem(id, baseItem);
                    item.quality = (InvGameItem.Quality)Random.Range(0, max);
                    item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
                    eq.Equip(item);
                }
                else
                {
                    Debug.LogWarning("Can't resolve the item ID of " + id);
                }
            }
        }
        // The component removes itself even when the list is empty, so Start's work happens only
        // once.
        Destroy(this);
    }
}
