/// <summary>
/// 显示材料区域各个item
/// </summary>
public class UIDispartGrid : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject m_template;

    /// <summary>
    /// 刷新材料列表
    /// </summary>
	public void RefreshGrid()
    {
        int count = 0;
        // This is the target slot count: e.g. 4 items with 6 existing children destroy the first
        // 2, while 6 items with 4 children add 2 template copies.
        int amount = UIFixCalculate.Instance.Calcul_Dispart_ItemAmount();
        
        // Cleared here and rebuilt while the slots are filled, so the list holds the check widgets
        // of the current slots.
        UIFixPanel.Instance.UIfixSlotcheck.Clear();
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
                        // Removing child 0 on each pass works because DestroyImmediate detaches
                        // the child at once.
                        UnityEngine.Object.DestroyImmediate(base.transform.GetChild(0).gameObject);  
                }
            }
        }

        int listindex = 0;		         
        if (m_template != null && base.transform.GetChildCount() > 0)
        {		
            UIFixSlot script = null;
            // The n-th item in Dispart_item_list's enumeration fills the n-th child, and slot
            // stores the item's UID.
            foreach (InvGameItem item in  UIFixPanel.Instance.Dispart_item_list.Values)
            {
                UnityEngine.GameObject child = base.transform.GetChild(listindex).gameObject;
                ++listindex;

                script = child.GetComponent<UIFixSlot>();
                if (script != null)
                {
                    UIFixPanel.Instance.UIfixSlotcheck.Add(script.UIcheck);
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

                // 'E' marks equipped items; unlike the combine grid, this grid shows no stack
                // count.
                if ( UIFixCalculate.Instance.IsEquiping(item))
                {
                    script.label.text = "E";
                }
                else
                {
                    script.label.text = string.Empty;
                }
            }
        }
        UIFixPanel.Instance.DisableUIfixSlot();
        // Asks the UITable to lay out the children again.
        GetComponent<UITable>().repositionNow = true;
	}

    public InvGameItem GetItem(int slot)
    {
       // Looks the item up by key, and the dictionary indexer throws KeyNotFoundException for an
       // absent key.
       return UIFixPanel.Instance.Dispart_item_list[ slot];
    }
}
