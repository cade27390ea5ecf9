/// <summary>
/// 显示合成区域各个item
/// </summary>
public class UICombineGrid : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject m_template;

    /// <summary>
    /// 刷新合成列表
    /// </summary>
    public void RefreshGrid()
    {
        int count = 0;
        // This is the target slot count, compared with the current child count: e.g. 5 items and 3
        // children add 2 template copies, while 2 items and 3 children destroy 1.
        int amount = UIFixCalculate.Instance.Calcul_Combine_ItemAmount();

        // The check-widget list is rebuilt from scratch, because each filled slot below adds its
        // UIcheck again.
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
                    // DestroyImmediate removes the child at once, so GetChild(0) yields the next
                    // child on the following pass.
                    UnityEngine.Object.DestroyImmediate(base.transform.GetChild(0).gameObject);
                }
            }
        }

        int listindex = 0;
        if (m_template != null && base.transform.GetChildCount() > 0)
        {
            UIFixSlot script = null;
            // Children are matched to items by position: the n-th item in the dictionary's
            // enumeration fills the n-th child, and slot keeps the item's UID.
            foreach (InvGameItem item in UIFixPanel.Instance.Combine_item_list.Values)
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

                // An 'E' marks an item the hero has equipped, as judged by UIFixCalculate.
                if (UIFixCalculate.Instance.IsEquiping(item))
                {
                    script.label.text = "E";
                }
                else
                {
                    script.label.text = string.Empty;
                }

                //可叠加的显示拥有的数量
                if (item.IsStackable())
                {
                    // For stackable items the label is replaced by the total the hero holds of
                    // that base item, overriding the equip mark set above.
                    script.label.text = Hero.MyHero.GetItemCountByBaseItemUID(item.baseItem.uid).ToString();
                }
            }
        }
        UIFixPanel.Instance.DisableUIfixSlot();
        // Flags the UITable to lay out its children again, since they were added, removed or
        // refilled.
        GetComponent<UITable>().repositionNow = true;
    }

    public InvGameItem GetItem(int slot)
    {
        return UIFixPanel.Instance.Combine_item_list[slot];
    }
}
