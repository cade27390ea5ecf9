/*
 * Item slot used in the enchanting window's item lists. It always allows pickup and drop, shows
 * the item at its index in the owning UIEnhanceGrid, and shows no tooltip. A click makes this the
 * only checked slot and stores the slot's item in UIEnhancePanel.kItem, taking it from the list
 * that matches BtnType. It then updates the matching detail panel.
 */
using UnityEngine;

/// <summary>
/// 物品图标
/// </summary>
public class UIEnhanceSlot : UIItemSlot
{
    public UIEnhanceGrid enhance;

    /// <summary>
    /// Index used both for enhance.GetItem and as the key into UIEnhancePanel's item lists.
    /// </summary>
    public int slot;

    public UISprite UIcheck;

    /// <summary>
    /// TryGetValue sets this to null when the slot is missing from the list, so kItem then becomes
    /// null.
    /// </summary>
    private InvGameItem item_temp;


    protected override bool DoPickup()
    {
        return true;
    }

    protected override bool DoDropdown()
    {
        return true;
    }

    public override bool IsCanDrop()
    {
        return true;
    }

    public override int GetSlotType()
    {
        return 10;
    }

    protected override InvGameItem observedItem
    {
        // With no grid assigned, the slot shows no item.
        get { return enhance != null ? enhance.GetItem(slot): null; }
    }
    public override void OnTooltip(bool show)
    {
    }

    void OnClick()
    {
        UIEnhancePanel.Instance.DisableUIfixSlot();
        UIcheck.enabled = true;
        if (UIEnhancePanel.Instance.BtnType == 1)
        {

            UIEnhancePanel.Instance.Enhance_item_list.TryGetValue(slot, out item_temp);
            UIEnhancePanel.Instance.kItem = item_temp;
            // Empties the hole and disables the action buttons before the newly selected item's
            // details are shown.
            UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
            UIEnhanceLeftShowPanel.Instance.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item_temp, false);
            // SetShow runs Initialize, which empties the hole again and re-lays out the grid, then
            // turns on the normal view.
            UIEnhanceLeftShowPanel.Instance.SetShow(UIEnhanceLeftShowPanel.LeftPanelType.normal);
            UIEnhancePanel.Instance.Btn_AddToHole_enhance.SetActive(true);
            UIEnhanceLeftShowPanel.Instance.Explain.SetActive(false);
            P0_Enhance.Instance.Btn_Enhance.GetComponent<Btn_EnhanceTip>().SetDisable(true);
            P0_Enhance.Instance.Btn_BuyMaterial.GetComponent<Btn_EnhanceTip>().SetDisable(true);
            // 放大物品列表
            Vector4 tempclip1 = UIEnhancePanel.Instance.panel_1.GetComponent<UIPanel>().clipRange;
            // clipRange is a Vector4 value, so it is copied, its y set to -180 and assigned back;
            // the panel is then moved to (0, 5, 0) for the enlarged list.
            tempclip1.y = -180f;
            UIEnhancePanel.Instance.panel_1.GetComponent<UIPanel>().clipRange = tempclip1;
            UIEnhancePanel.Instance.panel_1.transform.localPosition = new Vector3(0, 5, 0);

        }
        else if (UIEnhancePanel.Instance.BtnType == 2)
        {
            UIEnhancePanel.Instance.Identify_item_list.TryGetValue(slot, out item_temp);
            UIEnhancePanel.Instance.kItem = item_temp;
            UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
            IdentifyLeftShowPanel.Instace.explain.SetActive(false);
            UIEnhancePanel.Instance.Btn_AddToHole_identify.SetActive(true);
            IdentifyLeftShowPanel.Instace.SetShow(IdentifyLeftShowPanel.LeftPanelType.normal);
            P1_Identify.Instance.Btn_Identify.GetComponent<Btn_EnhanceTip>().SetDisable(true);
            // 放大物品列表
            Vector4 tempclip1 = UIEnhancePanel.Instance.panel_2.GetComponent<UIPanel>().clipRange;
            tempclip1.y = -180f;
            UIEnhancePanel.Instance.panel_2.GetComponent<UIPanel>().clipRange = tempclip1;
            UIEnhancePanel.Instance.panel_2.transform.localPosition = new Vector3(0, 5, 0);
        }
        else if (UIEnhancePanel.Instance.BtnType == 3)
        {
            // The wash branch leaves the add-to-hole button and the list clipping unchanged.
            UIEnhancePanel.Instance.Wash_item_list.TryGetValue(slot, out item_temp);
            UIEnhancePanel.Instance.kItem = item_temp;
            UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
            WashLeftShowPanel.Instace.explain.SetActive(false);
            WashLeftShowPanel.Instace.SetShow(WashLeftShowPanel.LeftPanelType.normal);
        }
        // The tutorial hint is shown after any click while the teaching UI exists, whatever
        // BtnType is.
        if (UITeachingMain.instance != null)
        {
            UITeachingMain.instance.ShowHelpStrengthenAddMaterial();
        }
    }
}
