/*
 * Item slot bound to the hero's pending auction item: dropping a cursor item puts it in and
 * records its stack count, and picking up returns the held item to the hero.
 */
using UnityEngine;

public class UIAuctionSlot : UIItemSlot
{
    /// <summary>
    /// Points to the most recently enabled slot until that slot is destroyed.
    /// </summary>
    public static UIAuctionSlot ms_slot = null;
    void OnEnable()
    {
        ms_slot = this;
    }

    void OnDestroy()
    {
        ms_slot = null;
    }

    public override void OnTooltip(bool show)
    {
        GameUIEquipProperty.Instance.showitem(show ? mItem : null, true);
    }

    public override bool IsCanDrop()
    {
        if (s_cursorItem.IsExist && s_cursorItem.IsItem)
        {
            return true;
        }
        return false;
    }

    public override int GetSlotType()
    {
        return 12;
    }

    protected override InvGameItem observedItem
    {
        get 
        {
            return Hero.MyHero.GetTryAuctionItem();
        }
    }

    protected override bool DoPickup()
    {
        // Empties the slot; a returned item goes back to the hero, otherwise the view is refreshed
        // and nothing is picked up.
        InvGameItem oldItem = Hero.MyHero.ReplaceAuctionItem(null);
        if (oldItem != null)
        {
            Hero.MyHero.PickupDropItem(oldItem, true);
            return true;
        }
        else
        {
            UpdateItem();
            return false;
        }
    }

    protected override bool DoDropdown()
    {
        InvGameItem OldItem = Hero.MyHero.ReplaceAuctionItem(s_cursorItem.draggedItem);
        // The amount is read from the dragged item before the cursor is cleaned below.
        Hero.MyHero.m_tryAuctionItemAmont = s_cursorItem.draggedItem.CountOfStack;
        base.UpdateItem();
        if (OldItem == null)
        {
            s_cursorItem.CleanItem();
            return true;
        }
        Hero.MyHero.PickupDropItem(OldItem, true);
        s_cursorItem.CleanItem();
        return true;
    }
}
