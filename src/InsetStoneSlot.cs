/*
 * Handles a click on one entry in the inlay screen lists. It reads UIInsetStonePanel.BtnType to
 * choose which of the five item dictionaries to search with its stored ItemUID, records the found
 * item on the panel and fills that mode's left-hand detail panel. The drag and drop overrides just
 * return true, and observedItem is always null, so the base slot has no item of its own. The check
 * sprite marks the chosen slot.
 */
using UnityEngine;

public class InsetStoneSlot : UIItemSlot
{
    private InvGameItem item_temp;
    public int slot = 0;
    public UISprite UIcheck = null;
    public UISprite UIIsBing;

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
        // Fixed slot type number reported to UIItemSlot code.
        return 16;
    }

    protected override InvGameItem observedItem
    {
        get { return null; }
    }

    public override void OnTooltip(bool show)
    {

    }

    void OnClick()
    {
        // Moves the guided help forward only at flow 13, step 3.
        if (HelpFlowConfig.CurrentHelpFlowID == 13 && HelpFlowConfig.CurrentSequenceNumber == 3)
        {
            UnLock_Datas.Instance.ShowHelpFlow();
        }

        UIInsetStonePanel kInsetStonePanel = UIInsetStonePanel.Instance;

        UIInsetStoneLeftShowPanel kInsetStoneLeftShowPanel = UIInsetStoneLeftShowPanel.Instance;
        UIHitHoleLeftShowPanel kHitHoleLeftShowPanel = UIHitHoleLeftShowPanel.Instance;
        UIPickUpLeftShowPanel kPickUpLeftShowPanel = UIPickUpLeftShowPanel.Instance;
        UIDiamondUpgradeLeftShowPanel kDiamondUpgradeLeftShowPanel = UIDiamondUpgradeLeftShowPanel.Instance;
        UIInsetStonePanel.Instance.DisableUIInsetstoneSlot();
        // Runs after DisableUIInsetstoneSlot, which clears every collected check, so only this
        // slot stays highlighted.
        UIcheck.enabled = true;
        // BtnType 1 to 5 select, in turn, the inset, hole-opening, combine, stone-removal and
        // diamond-upgrade lists; any other value only moves the highlight.
        if (kInsetStonePanel.BtnType == 1)
        {
            // TryGetValue leaves item_temp null when the UID is not in the list, and that null is
            // still passed on below.
            kInsetStonePanel.InsetStone_item_list.TryGetValue(slot,out item_temp);
            kInsetStonePanel.kItme_temp = item_temp;
            kInsetStonePanel.Btn_InsetStone.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
            kInsetStoneLeftShowPanel.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item_temp, false);
            kInsetStoneLeftShowPanel.Data_NorDetail.SetActive(true);
            kInsetStoneLeftShowPanel.LeftShow_explain.SetActive(false);
            kInsetStoneLeftShowPanel.LeftShow_insetstone_normal.SetActive(true);
            //This part is used to make the Panel does not shake
            Vector4 clipRange_need = UIInsetStonePanel.Instance.Panel_1.GetComponent<UIPanel>().clipRange;
            clipRange_need.y = -180f;
            UIInsetStonePanel.Instance.Panel_1.GetComponent<UIPanel>().clipRange = clipRange_need;
            UIInsetStonePanel.Instance.Panel_1.transform.localPosition = new Vector3(0f, 6f, 0f);
            
        }
        else if (kInsetStonePanel.BtnType == 2)
        {
            kInsetStonePanel.HitHole_item_list.TryGetValue(slot,out item_temp);
            kInsetStonePanel.kItem_equip = item_temp;
            kInsetStonePanel.Btn_Hithole.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
            // Clears any item shown in the hole display before the new equipment's details are
            // drawn.
            kHitHoleLeftShowPanel.AddItemToHole(null);
            kHitHoleLeftShowPanel.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item_temp, false);
            kHitHoleLeftShowPanel.Data_NorDetail.SetActive(true);
            kHitHoleLeftShowPanel.LeftShow_explain.SetActive(false);
            kHitHoleLeftShowPanel.LeftShow_HitHole_normal.SetActive(true);

            //This part is used to make the Panel does not shake
            Vector4 clipRange_need = UIInsetStonePanel.Instance.Panel_2.GetComponent<UIPanel>().clipRange;
            clipRange_need.y = -180f;
            UIInsetStonePanel.Instance.Panel_2.GetComponent<UIPanel>().clipRange = clipRange_need;
            UIInsetStonePanel.Instance.Panel_2.transform.localPosition = new Vector3(0f, 6f, 0f);
        }
        else if (kInsetStonePanel.BtnType == 3)
        {
            kInsetStonePanel.StoneCombine_item_list.TryGetValue(slot, out item_temp);
            kInsetStonePanel.kItem_equip = item_temp;
            // The combine view takes the stack itself through setdata and has no clip-range reset.
            UIStoneCombineLeftshow.Instance.setdata(item_temp);
            UIStoneCombineLeftshow.Instance.leftshowpanel.SetActive(true);
            UIStoneCombineLeftshow.Instance.Explain.SetActive(false);
        }
        else if (kInsetStonePanel.BtnType == 4)
        {
            kInsetStonePanel.StonePickup_item_list.TryGetValue(slot,out item_temp);
            kInsetStonePanel.kItem_equip = item_temp;
            kInsetStonePanel.Btn_stonePickup.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
            kPickUpLeftShowPanel.AddItemToHole(null);
            kPickUpLeftShowPanel.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item_temp, false);
            kPickUpLeftShowPanel.Data_NorDetail.SetActive(true);
            kPickUpLeftShowPanel.LeftShow_explain.SetActive(false);
            kPickUpLeftShowPanel.LeftShow_Pickup_normal.SetActive(true);

            //This part is used to make the Panel does not shake
            Vector4 clipRange_need = UIInsetStonePanel.Instance.Panel_4.GetComponent<UIPanel>().clipRange;
            clipRange_need.y = -180f;
            UIInsetStonePanel.Instance.Panel_4.GetComponent<UIPanel>().clipRange = clipRange_need;
            UIInsetStonePanel.Instance.Panel_4.transform.localPosition = new Vector3(0f, 6f, 0f);
        }
        else if (kInsetStonePanel.BtnType == 5)
        {
            // Mode 5 reads the diamond-upgrade list but stores the result in kItme_temp and
            // disables Btn_InsetStone, as mode 1 does.
            kInsetStonePanel.DiamondUpgrade_item_list.TryGetValue(slot, out item_temp);
            kInsetStonePanel.kItme_temp = item_temp;
            kInsetStonePanel.Btn_InsetStone.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
            kDiamondUpgradeLeftShowPanel.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(item_temp, false);
            kDiamondUpgradeLeftShowPanel.Data_NorDetail.SetActive(true);
            kDiamondUpgradeLeftShowPanel.LeftShow_explain.SetActive(false);
            kDiamondUpgradeLeftShowPanel.LeftShow_insetstone_normal.SetActive(true);
            //This part is used to make the Panel does not shake
            Vector4 clipRange_need = UIInsetStonePanel.Instance.Panel_5.GetComponent<UIPanel>().clipRange;
            clipRange_need.y = -180f;
            UIInsetStonePanel.Instance.Panel_5.GetComponent<UIPanel>().clipRange = clipRange_need;
            UIInsetStonePanel.Instance.Panel_5.transform.localPosition = new Vector3(0f, 6f, 0f);
        }
    }
}
