/*
 * When its checkbox becomes checked, this tab makes page nIndex the current warehouse page;
 * unchecking does nothing.
 */
using UnityEngine;

public class UIWarehouseTab : MonoBehaviour
{
	public  int nIndex = 0;
    private UICheckbox m_chk;
	void Start () 
	{
        m_chk = gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox;
        if (m_chk != null)
        {
            m_chk.eventReceiver = gameObject;
            // NGUI calls the receiver's method by this name, so it must match SelectTab.
            m_chk.functionName = "SelectTab";
        }
	}

    void SelectTab(bool bValue)
    {
        if(bValue)
        {
            Hero.MyHero.CurIndexOfBagForWarehouse = nIndex;
        }
    }
}
