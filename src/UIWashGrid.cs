/*
 * Mirrors the wash item list into child slots. RefreshGrid first rebuilds the list, then adds or
 * removes template clones until the child count matches. It fills each child in the list's order
 * and records each slot's check sprite on the enhance panel. GetItem reads back by the key stored
 * in each slot.
 */
using UnityEngine;

public class UIWashGrid : MonoBehaviour {

    public GameObject m_template;

	public void RefreshGrid() 
	{
		int nNeedAddCount = 0;
		// This call also clears and refills Wash_item_list, so it must run before the fill loop
		// below.
		int nItemCount = WashCalculate.Instance.GetItemAmount();
		UIEnhancePanel.Instance.UIenhanceSlotcheck.Clear();
		int nChildCount = transform.GetChildCount();
		if(nItemCount > nChildCount) //Add
		{
			nNeedAddCount = nItemCount - nChildCount;
			if(nNeedAddCount > 0) 
			{
				for(int i=0; i<nNeedAddCount; ++i) 
				{
					NGUITools.AddChild(gameObject, m_template);
				}
			}
		} 
		else if(nChildCount > nItemCount) //Remove
		{
			nNeedAddCount = nChildCount - nItemCount;
			if(nNeedAddCount > 0) 
			{
				for(int i=0; i<nNeedAddCount; ++i) 
				{
					// DestroyImmediate removes child 0 at once, so the next GetChild(0) returns
					// the following child. A deferred destroy would hit the same object every
					// time.
					DestroyImmediate(transform.GetChild(0).gameObject);
				}
			}
		}

		//Refresh Items to Grids 
		int nIndex = 0;
		if(m_template != null && transform.GetChildCount() > 0) 
		{
			UIEnhanceSlot enhanceslot = null;
			foreach (InvGameItem item in UIEnhancePanel.Instance.Wash_item_list.Values) { 
				GameObject gridobject = transform.GetChild(nIndex).gameObject;
                nIndex++;
                enhanceslot = gridobject.GetComponent<UIEnhanceSlot>();
                UIEnhancePanel.Instance.UIenhanceSlotcheck.Add(enhanceslot.UIcheck);
                // The slot keeps the item UID, which is the key GetItem later uses.
                enhanceslot.slot = item.ItemUID;
				enhanceslot.icon.enabled = true;
				enhanceslot.icon.atlas = item.baseItem.iconAtlas;
				enhanceslot.icon.spriteName = item.baseItem.iconName;
				enhanceslot.icon.MakePixelPerfect();
				enhanceslot.background.color = item != null ? item.ItemColor : Color.white;
				if (item != null)
				{
					enhanceslot.background.enabled = true;
				}
				else
				{
					enhanceslot.background.enabled = false;
				}
				if (EnhanceCalculate.Instance.IsEquiping(item) )
				{
					// "E" marks items that EnhanceCalculate reports as equipped.
					enhanceslot.label.text = "E";
				}
				else
				{
					enhanceslot.label.text = string.Empty;
				}
			}
		}
		UIEnhancePanel.Instance.DisableUIfixSlot();
		// The table repositions the children on its next update.
		this.GetComponent<UITable> ().repositionNow = true;
	}

    public InvGameItem GetItem(int slot)
    {
        return UIEnhancePanel.Instance.Wash_item_list[slot];
    }
}
