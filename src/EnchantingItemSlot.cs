/// <summary>
/// A cell of the enchanting list; slot holds its item's id.
/// </summary>
public class EnchantingItemSlot : UIItemSlot
{
    public int slot;
    public UISprite UIcheck;

    protected override bool DoPickup() { return true; }
    protected override bool DoDropdown() { return true; }
    public override bool IsCanDrop() { return true; }
    public override int GetSlotType() { return (int)DRAG_DROP_TYPE.DD_UPGRADE; }
    protected override InvGameItem observedItem { get { return null; } }
    public override void OnTooltip(bool show) { }
}
