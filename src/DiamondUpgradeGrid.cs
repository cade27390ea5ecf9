/*
 * Keeps a grid of diamond-upgrade slots in step with the inset-stone panel. RefreshGrid clears the
 * panel's list of slot check widgets, grows or shrinks the children to the amount from
 * InsetStoneCalCulate, then binds each item of DiamondUpgrade_item_list to the child at the same
 * position and re-adds its check widget. It ends by letting the panel disable slots and asking the
 * UITable to reposition.
 */
using UnityEngine;

public class DiamondUpgradeGrid : MonoBehaviour
{
    public GameObject m_template = null;

    public void RefreshGrid()
    {
        int needCount = 0;

        int diamondUpgradeAmount = InsetStoneCalCulate.Instance.GetDiamondUpgradeAmount();

        // The check list is rebuilt below in child order, so it is emptied first to drop stale
        // entries.
        UIInsetStonePanel.Instance.UIinsetstoneSlotcheck.Clear();

        int childCount = transform.GetChildCount();
        if (diamondUpgradeAmount > childCount)
        {
            needCount = diamondUpgradeAmount - childCount;
            if (needCount > 0)
            {
                for (int idx = 0; idx < needCount; ++idx)
                {
                    NGUITools.AddChild(gameObject, m_template);
                }
            }
        }
        else if (childCount > diamondUpgradeAmount)
        {
            needCount = childCount - diamondUpgradeAmount;
            if (needCount > 0)
            {
                for (int idx = 0; idx < needCount; ++idx)
                {
                    // DestroyImmediate removes the child at once, so GetChild(0) yields a new
                    // child each pass; with 5 children and an amount of 3, the first two go.
                    GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
                }
            }
        }

        //refill item data
        int slotIdx = 0;
        if (m_template != null)
        {
            InsetStoneSlot uiinsetstoneslot = null;
            // Each item takes the next child by index, so the list must not hold more items than
            // there are children.
            foreach (InvGameItem item in UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Values)
            {              
                
                GameObject go = transform.GetChild(slotIdx).gameObject;

                ++slotIdx;

                uiinsetstoneslot = go.GetComponent<InsetStoneSlot>();
                if (uiinsetstoneslot != null)
                {
                    UIInsetStonePanel.Instance.UIinsetstoneSlotcheck.Add(uiinsetstoneslot.UIcheck);
                }
                else
                {
                    // A child without an InsetStoneSlot still uses up its index and gets no data.
                    continue;
                }
                uiinsetstoneslot.slot = item.ItemUID;
                uiinsetstoneslot.icon.atlas = item.baseItem.iconAtlas;
                uiinsetstoneslot.icon.spriteName = item.baseItem.iconName;
                uiinsetstoneslot.icon.MakePixelPerfect();
                uiinsetstoneslot.background.color = item != null ? item.ItemColor : Color.white;
                if (item != null)
                {
                    uiinsetstoneslot.background.enabled = true;
                }
                else
                {
                    uiinsetstoneslot.background.enabled = false;
                }
                // E marks an equipped item; for stackable items the label is replaced below by the
                // hero's count of that base item, bound or unbound to match this item's BindFlag.
                if (InsetStoneCalCulate.Instance.IsEquiping(item))
                {
                    uiinsetstoneslot.label.text = "E";
                }
                else
                {
                    uiinsetstoneslot.label.text = string.Empty;
                }

                if (uiinsetstoneslot.UIIsBing != null)
                {
                    if (item.BindFlag == 1)
                    {
                        uiinsetstoneslot.UIIsBing.enabled = true;
                    }
                    else
                    {
                        uiinsetstoneslot.UIIsBing.enabled = false;
                    }
                }
                if (item.IsStackable())
                {
                    if (item.BindFlag == 1)
                    {
                        uiinsetstoneslot.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, true).ToString();
                    }
                    else
                    {
                        uiinsetstoneslot.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(item.baseItem.uid, false).ToString();
                    }
                }
            }
        }

        UIInsetStonePanel.Instance.DisableUIInsetstoneSlot();

        GetComponent<UITable>().repositionNow = true;
    }
}
