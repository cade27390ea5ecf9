/*
 * Rebuilds the enchanting list from UIBombSoul_Enchanting: it sizes the grid to the panel's
 * amount, binds cells to items in the list's order and collects their check sprites, then lets the
 * panel disable cells and the table lay them out again.
 */
using UnityEngine;

/// <summary>
/// The enchanting list: one EnchantingItemSlot cell per item of UIBombSoul_Enchanting.Enchanting_item_list.
/// </summary>
public class Enchanting_equipGrids : MonoBehaviour
{
    public GameObject m_template;

    public void RefreshGrid()
    {
        UIBombSoul_Enchanting enchanting = UIBombSoul_Enchanting.Instance;
        int amount = enchanting.GetEnchantingAmount();
        enchanting.UIEnchantingSlotcheck.Clear();
        UIGridCells.Resize(gameObject, m_template, amount);

        int index = 0;
        foreach (InvGameItem item in enchanting.Enchanting_item_list.Values)
        {
            // Cells are taken by child index, so the grid needs a child for every item in the
            // list.
            EnchantingItemSlot cell = transform.GetChild(index++).GetComponent<EnchantingItemSlot>();
            enchanting.UIEnchantingSlotcheck.Add(cell.UIcheck);
            cell.slot = item.ItemUID;
            cell.ShowItem(item);
            cell.label.text = enchanting.IsEquiping(item) ? "E" : string.Empty;
        }
        enchanting.DisableEnchantingSlot();
        GetComponent<UITable>().repositionNow = true;
    }
}
