/*
 * Rebuilds the identify list: it resizes the grid to the item count, then binds each cell in turn
 * to an item, registers its check mark with the panel and labels worn items "E".
 */
using UnityEngine;

/// <summary>
/// The identify tab's item list: one UIEnhanceSlot cell per item of UIEnhancePanel.Identify_item_list.
/// </summary>
public class UIIdentifyGrid : MonoBehaviour
{
    public GameObject m_template;

    public void RefreshGrid()
    {
        // This count must equal the size of Identify_item_list, or GetChild below indexes past the
        // cells.
        int amount = IdentifyCalculate.Instace.GetItemAmount();
        // The check list is emptied first, so it holds only the marks of the cells bound below.
        UIEnhancePanel.Instance.UIenhanceSlotcheck.Clear();
        UIGridCells.Resize(gameObject, m_template, amount);

        int index = 0;
        foreach (InvGameItem item in UIEnhancePanel.Instance.Identify_item_list.Values)
        {
            UIEnhanceSlot cell = transform.GetChild(index++).GetComponent<UIEnhanceSlot>();
            UIEnhancePanel.Instance.UIenhanceSlotcheck.Add(cell.UIcheck);
            cell.slot = item.ItemUID;
            cell.ShowItem(item);
            cell.label.text = EnhanceCalculate.Instance.IsEquiping(item) ? "E" : string.Empty;
        }
        UIEnhancePanel.Instance.DisableUIfixSlot();
        GetComponent<UITable>().repositionNow = true;
    }
}
