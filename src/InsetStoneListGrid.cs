using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The item list of the gem combine tab (BtnType 3) or of the gem removal tab (BtnType 4): one
/// InsetStoneSlot cell per item, a stack showing how many of its binding the hero holds.
/// </summary>
public class InsetStoneListGrid : MonoBehaviour
{
    public GameObject m_template;
    public int m_nBtnType;

    public void RefreshGrid()
    {
        UIInsetStonePanel panel = UIInsetStonePanel.Instance;
        int amount = m_nBtnType == 3 ? InsetStoneCalCulate.Instance.GetStoneCombineAmount() : InsetStoneCalCulate.Instance.GetStonePickupAmount();
        Dictionary<int, InvGameItem> items = m_nBtnType == 3 ? panel.StoneCombine_item_list : panel.StonePickup_item_list;
        panel.UIinsetstoneSlotcheck.Clear();
        UIGridCells.Resize(gameObject, m_template, amount);

        int index = 0;
        foreach (InvGameItem item in items.Values)
        {
            InsetStoneSlot cell = transform.GetChild(index++).GetComponent<InsetStoneSlot>();
            panel.UIinsetstoneSlotcheck.Add(cell.UIcheck);
            cell.slot = item.ItemUID;
            cell.ShowItem(item);
            cell.UIIsBing.enabled = item.BindFlag == 1;
            cell.label.text = InsetStoneCalCulate.Instance.IsEquiping(item) ? "E" : string.Empty;
            if (item.IsStackable())
            {
                cell.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, item.BindFlag == 1).ToString();
            }
        }
        panel.DisableUIInsetstoneSlot();
        GetComponent<UITable>().repositionNow = true;
    }
}
