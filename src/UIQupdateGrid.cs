using System.Collections.Generic;

/// <summary>
/// The fragments whose quality can be raised.
/// </summary>
public class UIQupdateGrid : UIChipGrid
{
    protected override int FillList() { return UIFixCalculate.Instance.Calcul_Qupdate_ItemAmount(); }
    protected override Dictionary<int, InvGameItem> Items { get { return UIFixPanel.Instance.Qupdate_item_list; } }
}
