/*
 * Builds the repair tab's item grid. It asks UIFixCalculate to refill UIFixPanel.Fix_item_list,
 * adds or destroys child rows from m_template to match the count, then writes each listed item's
 * icon, color and equipped marker into a row. Each row's check sprite is collected into
 * UIFixPanel.UIfixSlotcheck so the panel can hide them all at the end.
 */
using UnityEngine;

public class UIFixGrid : MonoBehaviour {
	
	public GameObject m_template;
	
	public void RefreshGrid()
    {
		
		int lastChildNum = 0;
		int childNum = 0;
		childNum = UIFixCalculate.Instance.Calcul_Fix_ItemAmount();
		UIFixPanel.Instance.UIfixSlotcheck.Clear();
		int curChildNum = transform.GetChildCount();
		if(childNum>curChildNum)
		{
			lastChildNum = childNum - curChildNum;
			if(lastChildNum > 0)
			{
				for(int i = 0;i<lastChildNum;i++)
				{
					NGUITools.AddChild(this.gameObject,m_template);
				}
			}
		}
		else if(curChildNum > childNum)
		{
			lastChildNum = curChildNum - childNum;
			if(lastChildNum > 0)
			{
				for(int i = 0;i < lastChildNum;i++)
				{
					// DestroyImmediate removes the child at once, so GetChild(0) reaches the next
					// child on each pass, and the child count is already correct for the fill loop
					// below.
					DestroyImmediate(transform.GetChild(0).gameObject);
				}
			}
		}
		
		int index = 0;
		if (m_template != null && transform.GetChildCount() > 0)
		{
			UIFixSlot uislot = null;
			foreach (InvGameItem item in UIFixPanel.Instance.Fix_item_list.Values)
			{
					GameObject go = transform.GetChild(index).gameObject;
					++index;
					uislot = go.GetComponent<UIFixSlot>();
					if(uislot != null)
					{
						UIFixPanel.Instance.UIfixSlotcheck.Add(uislot.UIcheck);
					}
					// The row keeps the item's ItemUID, which GetItem later uses as the
					// Fix_item_list key.
					uislot.slot = item.ItemUID;
					uislot.icon.enabled = true;
					uislot.icon.atlas = item.baseItem.iconAtlas;
					uislot.icon.spriteName = item.baseItem.iconName;
					uislot.icon.MakePixelPerfect();
					uislot.background.color = item != null ? item.ItemColor : Color.white ;  
					
					if( item != null ) 
					{
						uislot.background.enabled = true;
					}
					else 
					{
						uislot.background.enabled = false;
					}
					
					if(UIFixCalculate.Instance.IsEquiping(item))
					{
						uislot.label.text = "E";
					}
					else
					{
						uislot.label.text = string.Empty;
					}
			}
		}
			
			UIFixPanel.Instance.DisableUIfixSlot();
			GetComponent<UITable>().repositionNow = true;
	}
	
	public InvGameItem GetItem(int slot)
	{
		// Throws KeyNotFoundException when no listed item has this ItemUID.
		return UIFixPanel.Instance.Fix_item_list[slot];
	}
}
