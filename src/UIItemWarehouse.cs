/*
 * Builds the warehouse grid once in Start by cloning templates under this object. It adds one
 * unlock-row object per row, tagged with its row number, and then maxColumns item slots numbered
 * from zero. Building stops as soon as maxItemCount slots exist. Item lookups read the warehouse
 * page currently selected on the hero.
 */
using UnityEngine;

public class UIItemWarehouse : MonoBehaviour {
	
	public GameObject template;
	public GameObject templateLine;
	
	/// <summary>
	/// The defaults are 6 rows of 4 columns, which gives exactly 24 slots. A smaller maxItemCount
	/// cuts the last rows short.
	/// </summary>
	public int maxItemCount = 24;
	public int maxRows = 6;
    public int maxColumns = 4;
    public int spacing = 128;
    public int padding = 10;
	
	public InvGameItem GetItem(int slot)
	{
        return Hero.MyHero.mHeroWarehouse.GetItemFromBag(curIndexOfBag, slot);
	}

    public int curIndexOfBag
    {
        get
        {
            return Hero.MyHero.CurIndexOfBagForWarehouse;
        }
    }
	
	void Start () 
	{
		if (template != null)
		{
			int nSlotIndex = 0;
			
			Bounds bounds = new Bounds();
			for (int y = 0; y < maxRows; ++y)
			{
				if(templateLine != null)
				{
					GameObject go = NGUITools.AddChild(gameObject, templateLine);
					Transform t = go.transform;
					// The row object sits at the centre of the first column. With padding 10 and
					// spacing 128, row 2 sits at (74, -330).
					t.localPosition = t.localPosition = new Vector3(padding + 0.5f * spacing, -padding - (y + 0.5f) * spacing, 0f);
					
					UIWarehouseUnlockSlot item = go.GetComponent<UIWarehouseUnlockSlot>();
					if ( item != null)
					{
						item.indexOfBagLine = y;
					}
				}
				
				
				for (int x = 0; x < maxColumns; ++x)
				{
					GameObject go = NGUITools.AddChild(gameObject, template);
					Transform t = go.transform;
					// Slot centres step by spacing. Column 1 of row 2 is at (10 + 1.5*128, -10 -
					// 2.5*128) = (202, -330).
					t.localPosition = new Vector3(padding + (x + 0.5f) * spacing, -padding - (y + 0.5f) * spacing, 0f);
						
					UIWarehouseSlot warehouseSlot = go.GetComponent<UIWarehouseSlot>();
					if (warehouseSlot != null)
					{
						warehouseSlot.slot = nSlotIndex;
						warehouseSlot.UpdateItem();
					}
					
						
					bounds.Encapsulate(new Vector3(padding * 2f + (x + 1) * spacing, -padding * 2f - (y + 1) * spacing, 0f));
					if(++nSlotIndex>=maxItemCount)
					{
						return;
					}
				}
			}
		}
	}
	
	
}
