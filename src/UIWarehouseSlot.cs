/*
 * Read-only warehouse slot: pickup and drop are both refused. It shows the item at its slot index
 * on the warehouse page selected on the hero, and refreshes whenever the hero reports a warehouse
 * change.
 */
using UnityEngine;

public class UIWarehouseSlot : UIItemSlot
{
    public int slot = 0;
	
	public override void OnTooltip (bool show)
	{
		GameUIEquipProperty.Instance.showitem(show ? mItem : null, true, false, GameUIEquipProperty.E_WHERE.E_WAREHOUSE);
	}
	
    public override bool IsCanDrop()
    {
        return false;
    }

    public override int GetSlotType()
    {
        return (int)EItemActionType.EIO_WAREHOUSE;
    }

    /// <summary>
    /// The item depends on CurIndexOfBagForWarehouse, so the same slot shows a different item once
    /// the selected page changes and UpdateItem runs.
    /// </summary>
    protected override InvGameItem observedItem
    {
        get { return Hero.MyHero.mHeroWarehouse.GetItemFromBag(Hero.MyHero.CurIndexOfBagForWarehouse, slot); }
    }

    void OnEnable()
    {
        // The handler is subscribed only while the slot is enabled, and the immediate UpdateItem
        // call picks up any change made while it was disabled.
        Hero.MyHero.onHeroWarehouseChanged += UpdateItem;
        UpdateItem();
    }

    void OnDisable()
    {
        Hero.MyHero.onHeroWarehouseChanged -= UpdateItem;
    }
	
	protected override bool DoPickup()
	{
		return false;
	}
	
	protected override bool DoDropdown()
	{
		return false;
	}
}
