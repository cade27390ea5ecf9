/// <summary>
/// Keeps the number of enhance grid children equal to EnhanceCalculate's item count, then fills
/// them in order from UIEnhancePanel's Enhance_item_list with the icon, a colored frame and an 'E'
/// mark for equipped items. The panel's check-widget list is cleared and rebuilt during each
/// refresh, and the table is laid out again at the end.
/// </summary>
public class UIEnhanceGrid : UnityEngine.MonoBehaviour
{
    //要绘制的模版
    public UnityEngine.GameObject m_template;

    public void RefreshGrid()
    {
        int count = 0;
        // e.g. 3 items with 5 children destroy the first 2 children, while 5 items with 3 children
        // add 2 template copies.
        int amount = EnhanceCalculate.Instance.Calcul_R_ItemAmount();
        
        UIEnhancePanel.Instance.UIenhanceSlotcheck.Clear();
        int slotamount = base.transform.GetChildCount();
        if (amount > slotamount)
        {
            count = amount - slotamount;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    NGUITools.AddChild(gameObject, m_template);
                }
            }
        }
        else if (slotamount > amount)
        {
            count = slotamount - amount;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // DestroyImmediate removes the child at once, so index 0 points to the next
                    // child on each pass.
                    UnityEngine.Object.DestroyImmediate(base.transform.GetChild(0).gameObject);  
                }
            }
        }

        int listindex = 0;		         
        if (m_template != null && base.transform.GetChildCount() > 0)
        {		
            UIEnhanceSlot script = null;
            // Items map to children by position in the dictionary's enumeration, and slot stores
            // each item's UID.
            foreach (InvGameItem item in  UIEnhancePanel.Instance.Enhance_item_list.Values)
            {
                UnityEngine.GameObject child = base.transform.GetChild(listindex).gameObject;
                ++listindex;

                script = child.GetComponent<UIEnhanceSlot>();
                if (script != null)
                {
                    UIEnhancePanel.Instance.UIenhanceSlotcheck.Add(script.UIcheck);
                }
                script.slot = item.ItemUID;
                script.icon.enabled = true;
                script.icon.atlas = item.baseItem.iconAtlas;
                script.icon.spriteName = item.baseItem.iconName;
                script.icon.MakePixelPerfect();
                script.background.color = (item != null) ? (item.ItemColor) : UnityEngine.Color.white;
                if (item != null)
                {
                    script.background.enabled = true;
                }
                else
                {
                    script.background.enabled = false;
                }

                if (EnhanceCalculate.Instance.IsEquiping(item))
                {
                    script.label.text = "E";
                }
                else
                {
                    script.label.text = string.Empty;
                }
            }
        }
        UIEnhancePanel.Instance.DisableUIfixSlot();
        GetComponent<UITable>().repositionNow = true;
	}

    public InvGameItem GetItem(int slot)
    {
        // Looks the item up by key, and the dictionary indexer throws KeyNotFoundException for an
        // absent key.
        return UIEnhancePanel.Instance.Enhance_item_list[slot];
    }
}
