/// <summary>
/// The left side of the fragment level-up tab.
/// </summary>
public class UILupdateShowPanel : UIChipUpdateShowPanel<UILupdateShowPanel>
{
    protected override int NeedNum(InvGameItem item) { return UIFixCalculate.Instance.GetNeedChipNumL(item); }
    protected override int Price(InvGameItem item) { return UIFixCalculate.Instance.GetChipLupdatePrice(item); }
    protected override string NextName(InvGameItem item) { return UIFixCalculate.Instance.GetEquipchipL(item); }
}
