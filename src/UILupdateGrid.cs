using System.Collections.Generic;

/// <summary>
/// The fragments whose level can be raised.
/// </summary>
public class UILupdateGrid : UIChipGrid
{
    protected override int FillList() { return UIFixCalculate.Instance.Calcul_Lupdate_ItemAmount(); }
    protected override Dictionary<int, InvGameItem> Items { get { return UIFixPanel.Instance.Lupdate_item_list; } }
}
