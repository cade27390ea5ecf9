/*
 * Shows the exchange-shop item at position nIndexOfShop, read from GameUIExchange; it refuses
 * pickup, drop and tooltips. Slots register in the static ms_slots so a click can clear every
 * highlight before lighting its own. A click also starts the purchase and tries the item on the
 * preview dummy. Refresh shows the price, or "FREE" when it is 0 or less, and Clean blanks the
 * slot.
 */
using UnityEngine;
using System.Collections.Generic;
public class ExchangeItemSlot : UIItemSlot
{
    public static InGameDummy mDummy;
    public static InvGameItem temp_item;
    /// <summary>
    /// Keyed by nIndexOfShop; a later slot with the same index replaces the earlier one, and
    /// destroying any slot empties the whole map.
    /// </summary>
    public static Dictionary<int, ExchangeItemSlot> ms_slots = new Dictionary<int, ExchangeItemSlot>();
    public static void ClearSelectedStatus()
    {
        foreach( KeyValuePair<int, ExchangeItemSlot> item in ms_slots )
        {
            item.Value.m_imgSelected.enabled = false;
        }
    }
    public int nIndexOfShop;
    public UILabel m_lblPrice;
    public UISprite m_imgGold;
    public UISprite m_imgSelected;
    void Start()
    {
        // Slots register in Start, so a slot that has not started yet is not reached by
        // ClearSelectedStatus.
        ms_slots[nIndexOfShop] = this;
        m_imgSelected.enabled = false;
        Refresh();
    }
    void OnDestroy()
    {
        ms_slots.Clear();
    }
    public void OnClick()
    {
        if (mItem == null) return;
        GameUIExchange.Instance.DoBuyItem(mItem);

        ClearSelectedStatus();
        m_imgSelected.enabled = true;

        ShopSwitchEquip(this.mItem);
    }

    /// <summary>
    /// 商城尝试试穿装备
    /// </summary>
    /// <param name="item"></param>
    public void ShopSwitchEquip(InvGameItem item)
    {
        if (item != null)
        {
            // Only an item whose slot maps to an equipment part, and that passes the hero's role
            // limit, changes the dummy's dressing to its uid.
            EquipPart part = ItemBase.ConvertFromSlot(item.baseItem.slot);
            if (part != EquipPart.EPartMax)
            {

                if (Hero.MyHero.TestRoleLimit(item.baseItem.limitrole))
                {
                    if (item == null)
                    {
                        GameUIExchange.Instance.m_dummy.CurrentDress.UnDressingPart(part);
                    }
                    else
                    {
                        GameUIExchange.Instance.m_dummy.CurrentDress.ChangeDressingPart(part, item.baseItem.uid);
                    }
                }
            }
        }
    } 
    public override void OnTooltip(bool show)
    {
    }
    public override bool IsCanDrop()
    {
        return false;
    }
    public override int GetSlotType()
    {
        return 18;
    }

    protected override InvGameItem observedItem
    {
        get
        {
            return GameUIExchange.Instance.GetItemByIndex(nIndexOfShop);
        }
    }
    protected override bool DoPickup()
    {
        return false;
    }
    protected override bool DoDropdown()
    {
        return false;
    }

    public void Clean()
    {
        m_lblPrice.text = string.Empty;
        m_imgGold.enabled = false;
        m_imgSelected.enabled = false;
        label.text = string.Empty;
    }
    public void Refresh()
    {
        UpdateItem();
        if (mItem != null)
        {
            if (mItem.ShopExchangePrice > 0)
            {
                m_lblPrice.text = mItem.ShopExchangePrice.ToString();
                m_imgGold.spriteName = "exchange";
                m_imgGold.enabled = true;
            }
            else
            {
                m_lblPrice.text = "FREE";
                m_imgGold.enabled = false;
            }
            // Items of type 101 keep their name label hidden.
            if (mItem.GetItemType() == 101)
            {
                label.enabled = false;
            }
        }
        else
        {
            icon.enabled = false;
            Clean();
        }
    }
}
