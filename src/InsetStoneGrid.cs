/*
 * Builds the inset-stone list from InsetStoneCalCulate's refreshed InsetStone_item_list. It first
 * makes the child count match the entry count by cloning m_template or destroying children. It
 * then fills child i from the i-th dictionary value with icon, colour, an "E" for worn gear, a
 * bind marker, and a stack count for stones. Each slot's check sprite is collected into
 * UIinsetstoneSlotcheck so the panel can clear all highlights.
 */
using UnityEngine;

public class InsetStoneGrid : MonoBehaviour
{
    public GameObject m_template = null;

    public InsetStoneGrid()
    {
    }

    public void RefreshGrid()
    {
        // 1 create grid
        int slotIndex = 0;
        // Also clears and refills InsetStone_item_list, so the loop below must come after this
        // call.
        int needCreateCount = InsetStoneCalCulate.Instance.GetInsetStoneAmount();

        UIInsetStonePanel.Instance.UIinsetstoneSlotcheck.Clear();
        int childCount = transform.GetChildCount();
        if (needCreateCount > childCount)
        {
            //added few
            slotIndex = needCreateCount - childCount;

            if (slotIndex > 0)
            {
                for (int index = 0; index < slotIndex; ++index)
                {
                    NGUITools.AddChild(gameObject, m_template);
                }
            }
        }
        else
        {
            slotIndex = childCount - needCreateCount;
            if (slotIndex > 0)
            {
                for (int index = 0; index < slotIndex; ++index)
                {
                    // DestroyImmediate detaches the child at once, so GetChild(0) gives a
                    // different child on each pass.
                    DestroyImmediate(transform.GetChild(0).gameObject);
                }
            }
        }

        int slot_child = 0; ;

        if (m_template != null)
        {
            InsetStoneSlot slot = null;
            foreach (InvGameItem item in UIInsetStonePanel.Instance.InsetStone_item_list.Values)
            {
                // Children and entries are paired by position; a child without InsetStoneSlot
                // still uses up its index and is left unfilled.
                GameObject go = transform.GetChild(slot_child).gameObject;
                slot_child ++;
                slot = go.GetComponent<InsetStoneSlot>();
                if (slot != null)
                {
                    UIInsetStonePanel.Instance.UIinsetstoneSlotcheck.Add(slot.UIcheck);
                }
                else
                {
                    continue;
                }
                // slot is the ItemUID, which OnClick uses to look the item up again.
                slot.slot = item.ItemUID;
                slot.icon.atlas = item.baseItem.iconAtlas;
                slot.icon.spriteName = item.baseItem.iconName;
                slot.icon.MakePixelPerfect();
                slot.background.color = (item == null) ? Color.white : item.ItemColor;

                // 1 set color
                if (item != null)
                {
                    slot.background.enabled = true;
                }
                else
                {
                    slot.background.enabled = false;
                }

                // 2 set word
                if (InsetStoneCalCulate.Instance.IsEquiping(item))
                {
                    slot.label.text = "E";
                }
                else
                {
                    slot.label.text = string.Empty;
                }


                //is bind
                if (slot.UIIsBing != null)
                {
                    if (item.BindFlag == 1)
                    {
                        slot.UIIsBing.enabled = true;
                    }
                    else
                    {
                        slot.UIIsBing.enabled = false;
                    }
                }


                // Stones show a count instead of the "E"/blank label, split by bind flag to match
                // how the list groups bound and unbound stacks.
                if (item.IsStackable())
                {
                    if (item.BindFlag == 1)
                    {
                        slot.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, true).ToString();
                    }
                    else
                    {
                        slot.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, false).ToString();
                    }
                }
            }
        }
        UIInsetStonePanel.Instance.DisableUIInsetstoneSlot();
        // The UITable lays out the rebuilt children again on its next update.
        GetComponent<UITable>().repositionNow = true;
    }
}
