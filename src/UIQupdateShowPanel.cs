/// <summary>
/// The left side of the fragment quality-up tab.
/// </summary>
public class UIQupdateShowPanel : UIChipUpdateShowPanel<UIQupdateShowPanel>
{
    protected override int NeedNum(InvGameItem item) { return UIFixCalculate.Instance.GetNeedChipNumQ(item); }
    protected override int Price(InvGameItem item) { return UIFixCalculate.Instance.GetChipQupdatePrice(item); }
    protected override string NextName(InvGameItem item) { return UIFixCalculate.Instance.GetEquipchipQ(item); }
}
