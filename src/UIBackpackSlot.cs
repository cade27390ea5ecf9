/// <summary>
/// A cell of the hero's bag: its item can be dragged out to be worn, sold or thrown away.
/// </summary>
public class UIBackpackSlot : UIItemSlot
{
    public int slot;

    protected override InvGameItem observedItem
    {
        get { return Hero.MyHero.HeroBackpack.GetItemByIndex(slot); }
    }

    protected override bool DoPickup() { return true; }
    protected override bool DoDropdown() { return false; }
    public override bool IsCanDrop() { return false; }
    public override int GetSlotType() { return (int)EItemActionType.EIO_BACKPACK; }

    public override void OnTooltip(bool show)
    {
        GameUIEquipProperty.Instance.showitem(show ? mItem : null, true);
    }
}
