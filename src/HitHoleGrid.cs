/*
 * Rebuilds the grid of hole slots so it has one child per hole reported by InsetStoneCalCulate,
 * then fills those children in order from the panel's hole item list. Child count is adjusted
 * first. Slot check widgets are collected into the panel's list as each slot is filled. The panel
 * and the UITable are told to refresh once, at the end.
 */
using UnityEngine;

public class HitHoleGrid : MonoBehaviour
{
    //子模型
    public GameObject m_template;

    public void RefreshGrid()
    {
        int ItemSpawnTimes = 0;
        int HitholeAmount=InsetStoneCalCulate.Instance.GetHitHoleAmount();
        // Cleared first so the list is refilled with one check widget per slot visited below,
        // instead of adding to what an earlier refresh left.
        UIInsetStonePanel.Instance.UIinsetstoneSlotcheck.Clear();
        int ItemNum = transform.GetChildCount();
        // Example: 3 holes and 5 children destroys 2 children, 5 holes and 3 children adds 2
        // copies of m_template, and equal counts change nothing.
        if (HitholeAmount > ItemNum)
        {
            ItemSpawnTimes = HitholeAmount - ItemNum;
            if (ItemSpawnTimes > 0)
            {
                for (int i = 0; i < ItemSpawnTimes; i++ )
                {
                   NGUITools.AddChild(gameObject, m_template);
                }
            }
            
        }
        else if (ItemNum > HitholeAmount)
        {
            ItemSpawnTimes = ItemNum - HitholeAmount;
            if (ItemSpawnTimes > 0)
            {
                for (int i = 0; i < ItemSpawnTimes; i++)
                {
                   // DestroyImmediate removes the child at once. So GetChild(0) on the next pass
                   // returns the following child, and the child count read later is already
                   // correct.
                   DestroyImmediate(transform.GetChild(0).gameObject);
                }
            }
        }

        int index=0;
        if (m_template != null && transform.GetChildCount() > 0)
        {
            InsetStoneSlot currentSlot = null;
            foreach (InvGameItem item in UIInsetStonePanel.Instance.HitHole_item_list.Values)
            {
                GameObject itemSlotObj1 = transform.GetChild(index).gameObject;
                // The index advances even when the child lacks an InsetStoneSlot, so item n always
                // goes to child n.
                index++;
                currentSlot = itemSlotObj1.GetComponent<InsetStoneSlot>();

                if (currentSlot != null)
                {
                    UIInsetStonePanel.Instance.UIinsetstoneSlotcheck.Add(currentSlot.UIcheck);
                }
                else
                {
                    continue;
                }
                    currentSlot.slot = item.ItemUID;
                    currentSlot.icon.enabled = true;
                    currentSlot.icon.atlas = item.baseItem.iconAtlas;
                    currentSlot.icon.spriteName = item.baseItem.iconName;
                    currentSlot.icon.MakePixelPerfect();

                    currentSlot.background.color = item != null ? item.ItemColor : Color.white;

                    
                    if (item != null)
                    {
                        currentSlot.background.enabled = true;
                    }
                    else
                    {
                        currentSlot.background.enabled = false;
                    }

                    // Equipped items are marked with "E". For stackable items this text is
                    // replaced below by the held count.
                    if (InsetStoneCalCulate.Instance.IsEquiping(item))
                    {
                        currentSlot.label.text = "E";
                    }
                    else
                    {
                       currentSlot.label.text = string.Empty;
                    }

                    if (currentSlot.UIIsBing != null)
                    {
                        if (item.BindFlag == 1)
                        {
                            currentSlot.UIIsBing.enabled = true;
                        }
                        else
                        {
                            currentSlot.UIIsBing.enabled = false;
                        }
                    }
                  
                    if (item.IsStackable())
                    {
                        // BindFlag 1 asks the hero for the count of bound items of this base item;
                        // any other flag asks for the unbound count.
                        if (item.BindFlag == 1)
                        {
                            currentSlot.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, true).ToString();
                        }
                        else
                        {
                               currentSlot.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, false).ToString();
                        }
                       
                    }
            }           
        }
        UIInsetStonePanel.Instance.DisableUIInsetstoneSlot();

        GetComponent<UITable>().repositionNow = true;
    }
}
