/*
 * On a click, clears the panel's check marks and checks this cell. It then looks up its item by
 * UID in the list of the open tab and makes that item the panel's selection and hole item. Last,
 * it fills that tab's left view, and for tabs 1, 3, 4 and 5 it sets the tab's button from the
 * matching UIFixCalculate check.
 */
using System.Collections.Generic;

/// <summary>
/// A cell of the blacksmith's lists. A click selects its item for the open tab, shows it on the left
/// and lets the tab's button be used when the item can take the tab's work.
/// </summary>
public class UIFixSlot : UIItemSlot
{
    /// <summary>
    /// The item's UID, and the key into the open tab's list.
    /// </summary>
    public int slot;
    public UISprite UIcheck;

    protected override bool DoPickup() { return true; }
    protected override bool DoDropdown() { return true; }
    public override bool IsCanDrop() { return true; }
    public override int GetSlotType() { return 11; }
    protected override InvGameItem observedItem { get { return null; } }
    public override void OnTooltip(bool show) { }

    void OnClick()
    {
        UIFixPanel panel = UIFixPanel.Instance;
        panel.DisableUIfixSlot();
        UIcheck.enabled = true;
        // Slot_type picks the list at Slot_type minus one, so type 3 reads Combine_item_list; this
        // order must match the cases below.
        Dictionary<int, InvGameItem>[] lists = { panel.Fix_item_list, panel.Dispart_item_list, panel.Combine_item_list, panel.Qupdate_item_list, panel.Lupdate_item_list };
        InvGameItem item;
        // On a UID the list lacks, item stays null, and that null goes on to the panel, the hole
        // and the views.
        lists[panel.Slot_type - 1].TryGetValue(slot, out item);
        panel.kItem = item;
        panel.AddEnhanceItemToHole(item);
        switch (panel.Slot_type)
        {
            case 1:
                UIFixLeftShowPanel left = UIFixLeftShowPanel.Instance;
                left.LeftShow_explain.SetActive(false);
                left.LeftShow_Fix.SetActive(true);
                left.Data_NorDetail.SetActive(true);
                left.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item, false);
                panel.Btn_Fix_one.GetComponent<Btn_FixTip>().SetDisable(!UIFixCalculate.Instance.CheckOneFix(item));
                break;
            case 2:
                UIDispartShowPanel dispart = UIDispartShowPanel.Instance;
                dispart.LeftShow_explain.SetActive(false);
                dispart.LeftShow_Dispart.SetActive(true);
                dispart.Data_NorDetail.SetActive(true);
                dispart.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item, false);
                // This button is enabled for any clicked item, with no check.
                panel.Btn_Dispart.GetComponent<Btn_FixTip>().SetDisable(false);
                break;
            case 3:
                UICombineShowPanel.Instance.item = item;
                UICombineShowPanel.Instance.setshow(true);
                UICombineShowPanel.Instance.Explain.SetActive(false);
                panel.Btn_Combine.GetComponent<Btn_FixTip>().SetDisable(!UIFixCalculate.Instance.CheckCombineBtn(item));
                break;
            case 4:
                UIQupdateShowPanel.Instance.setdata(item);
                panel.Btn_Qupdate.GetComponent<Btn_FixTip>().SetDisable(!UIFixCalculate.Instance.CheckQupdateBtn(item));
                break;
            case 5:
                UILupdateShowPanel.Instance.setdata(item);
                panel.Btn_Lupdate.GetComponent<Btn_FixTip>().SetDisable(!UIFixCalculate.Instance.CheckLupdateBtn(item));
                break;
        }
    }
}
