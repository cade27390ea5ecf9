using UnityEngine;

/// <summary>
/// The identify tab's item list: one UIEnhanceSlot cell per item of UIEnhancePanel.Identify_item_list.
/// </summary>
public class UIIdentifyGrid : MonoBehaviour
{
    public GameObject m_template;

    public void RefreshGrid()
    {
        int amount = IdentifyCalculate.Instace.GetItemAmount();
        UIEnhancePanel.Instance.UIenhanceSlotcheck.Clear();
        while (transform.GetChildCount() > amount)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }
        while (transform.GetChildCount() < amount)
        {
            NGUITools.AddChild(gameObject, m_template);
        }

        int index = 0;
        foreach (InvGameItem item in UIEnhancePanel.Instance.Identify_item_list.Values)
        {
            UIEnhanceSlot cell = transform.GetChild(index++).GetComponent<UIEnhanceSlot>();
            UIEnhancePanel.Instance.UIenhanceSlotcheck.Add(cell.UIcheck);
            cell.slot = item.ItemUID;
            cell.icon.atlas = item.baseItem.iconAtlas;
            cell.icon.spriteName = item.baseItem.iconName;
            cell.background.color = item.ItemColor;
            cell.label.text = EnhanceCalculate.Instance.IsEquiping(item) ? "E" : string.Empty;
        }
        UIEnhancePanel.Instance.DisableUIfixSlot();
        GetComponent<UITable>().repositionNow = true;
    }
}
