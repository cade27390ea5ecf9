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
        while (transform.childCount > amount)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }
        while (transform.childCount < amount)
        {
            NGUITools.AddChild(gameObject, m_template);
        }

        int index = 0;
        foreach (InvGameItem item in enchanting.Enchanting_item_list.Values)
        {
            EnchantingItemSlot cell = transform.GetChild(index++).GetComponent<EnchantingItemSlot>();
            enchanting.UIEnchantingSlotcheck.Add(cell.UIcheck);
            cell.slot = item.ItemUID;
            cell.icon.atlas = item.baseItem.iconAtlas;
            cell.icon.spriteName = item.baseItem.iconName;
            cell.background.color = item.ItemColor;
            cell.label.text = enchanting.IsEquiping(item) ? "E" : string.Empty;
        }
        enchanting.DisableEnchantingSlot();
        GetComponent<UITable>().repositionNow = true;
    }
}
