/*
 * Mail-attachment slot that allows pickup and drop. It reads its item from UIMailPanelControl's
 * send list by slot index. Clicking the slot marks it as the single selection, stores its item as
 * the item to send, and shows that item's details in the left panel.
 */
using UnityEngine;

public class UIsendmailSlot : UIItemSlot
{
	public UIFixGrid fix;
	public int slot = 0;
	public UISprite UIcheck;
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
		return (int)EItemActionType.EIO_MAILSEND_BACKPACK;
	}

	protected override InvGameItem observedItem
	{
		get 
		{ 
			// The indexer is used here, while OnClick uses TryGetValue for the same lookup.
			return UIMailPanelControl.Instance.sendthings_item[slot]; 
		}
	}
	/// <summary>
	/// No tooltip is shown for this slot.
	/// </summary>
	public override void OnTooltip (bool show)
	{
		        
	}



    private void OnClick()
    {
        
        // Clearing every mark before setting this one keeps only one slot selected.
        UIMailPanelControl.Instance.DisableUImailSlot();
        UIcheck.enabled = true;

        InvGameItem kitem;
        UIMailPanelControl.Instance.sendthings_item.TryGetValue(slot, out kitem);

        UIMailPanelControl.Instance.SendKitem = kitem;
        sendmailleftshowpanel.Instance.Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(kitem, false);
        sendmailleftshowpanel.Instance.LeftShow_HitHole_normal.SetActive(true);
        sendmailleftshowpanel.Instance.Data_NorDetail.SetActive(true);

        //防止点击其他装备选框时,左侧部分显示的东西跑偏
        Vector4 cr = UIMailPanelControl.Instance.panel_mailitemshow.GetComponent<UIPanel>().clipRange;
        // The clip y is reset to -180 and the panel to (0, 5, 0) on every click, whatever item is
        // shown.
        cr.y = -180;
        UIMailPanelControl.Instance.panel_mailitemshow.GetComponent<UIPanel>().clipRange = cr;
        UIMailPanelControl.Instance.panel_mailitemshow.transform.localPosition = new Vector3(0, 5, 0);
    }
}
