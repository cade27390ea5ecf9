/*
 * Switches the left detail area between an explanation view, the selected item's normal details
 * and the wash data. A static instance is set in Awake and cleared in OnDestroy. Every SetShow
 * first resets the area through Initialize and then turns on the chosen view. Item-detail events
 * from MultiplayManager refresh the details only while the normal view is showing.
 */
using UnityEngine;

public class WashLeftShowPanel : MonoBehaviour
{
    public GameObject explain;
    public GameObject nomalData;
    public GameObject AllData;
    public GameObject Grids;
    public GameObject Wash_Data;
    public enum LeftPanelType
    {
        normal = 0,
        Wash
    };
	
	public static WashLeftShowPanel mInstance;
    public static WashLeftShowPanel Instace
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;
    }
	
	void Start () 
	{
        Initialize();
        // The handler is removed in OnDestroy, so the event does not keep a destroyed panel.
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
	}

    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
        mInstance = null;   
    }

    private void OnMPEventHandler(MPEventArgs args)
    {
        MPETypes type = args.Type;
        switch (type)
        {
            case MPETypes.ITEM_DETAIL:
                {
                    // Without an open normal view and a selected kItem the event is ignored.
                    if (nomalData.activeSelf && UIEnhancePanel.Instance.kItem != null)
                    {
                        AllData.GetComponent<UIEquipProperty>().ShowItemDetails(UIEnhancePanel.Instance.kItem, false);
                        Grids.GetComponent<UIDetailDisableTween>().DisableTween(UIEnhancePanel.Instance.kItem);
                        Grids.GetComponent<UITable>().repositionNow = true;
                    }
                    break;
                }
            default:
                break;
        }
    }
    public void SetShow(LeftPanelType type)
    {
        // The reset also passes null to AddEnhanceItemToHole on each switch, before the new view
        // is set.
        Initialize();
        switch (type)
        {
            case LeftPanelType.normal:
                AllData.GetComponent<UIEquipProperty>().ShowItemDetails(UIEnhancePanel.Instance.kItem, false);
                nomalData.SetActive(true);
                explain.SetActive(false);
                Wash_Data.SetActive(false);
                break;
            case LeftPanelType.Wash:
                nomalData.SetActive(false);
                explain.SetActive(false);
                Wash_Data.SetActive(true);
                break;
        }
    }

    public void Initialize()
    {
        explain.SetActive(true);
        Wash_Data.SetActive(false);
        nomalData.SetActive(false);
        // Passing null to DisableTween and repositioning the table returns the grid to its empty
        // layout.
        Grids.GetComponent<UIDetailDisableTween>().DisableTween(null);
        Grids.GetComponent<UITable>().repositionNow = true;
        UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
    }
}
