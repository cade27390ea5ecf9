using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of fragments on a blacksmith tab: one UIFixSlot cell per item of the tab's list, each
/// showing how many of that fragment the hero holds.
/// </summary>
public abstract class UIChipGrid : MonoBehaviour
{
    public GameObject m_template;

    /// <summary>
    /// Fills the tab's list and gives its length.
    /// </summary>
    protected abstract int FillList();
    protected abstract Dictionary<int, InvGameItem> Items { get; }

    public void RefreshGrid()
    {
        int amount = FillList();
        UIFixPanel.Instance.UIfixSlotcheck.Clear();
        UIGridCells.Resize(gameObject, m_template, amount);

        int index = 0;
        foreach (InvGameItem item in Items.Values)
        {
            UIFixSlot cell = transform.GetChild(index++).GetComponent<UIFixSlot>();
            UIFixPanel.Instance.UIfixSlotcheck.Add(cell.UIcheck);
            cell.slot = item.ItemUID;
            cell.ShowItem(item);
            cell.label.text = Hero.MyHero.GetItemCountByBaseItemUID(item.baseItem.uid).ToString();
        }
        UIFixPanel.Instance.DisableUIfixSlot();
        GetComponent<UITable>().repositionNow = true;
    }
}
