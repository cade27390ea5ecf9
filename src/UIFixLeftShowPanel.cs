/*
 * Drives the repair tab's left pane, switching between an explanation view and the fix and
 * item-detail views. When an item-detail event arrives for UIFixPanel's selected item, it redraws
 * the detail view. It subscribes to MultiplayManager events in Start, and unsubscribes in
 * OnDestroy, where it also clears the static instance.
 */
using UnityEngine;

public class UIFixLeftShowPanel : MonoBehaviour {
	
	public GameObject LeftShow_Fix;
	
	public GameObject LeftShow_explain;
	
	public GameObject Data_NorDetail;
	
	public GameObject Grids;
	
	public static UIFixLeftShowPanel mInstance = null;
	
	public static UIFixLeftShowPanel Instance
	{
		get{
			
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
		MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
	}
	void OnDestroy()
	{
		MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
		mInstance = null;
	}
	void OnMPEventHandler(MPEventArgs args)
	{
		switch (args.Type)
		{
		case MPETypes.ITEM_DETAIL:
			// Redraws only while the detail view is visible and an item is selected, then re-lays
			// out the grid table.
			if(Data_NorDetail.activeSelf && null != UIFixPanel.Instance.kItem)
			{
				Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(UIFixPanel.Instance.kItem, false);
				Grids.GetComponent<UIDetailDisableTween>().DisableTween(UIFixPanel.Instance.kItem);
				Grids.GetComponent<UITable>().repositionNow = true;
			}
			break;
		}
	}
	
	public void Initialize()
	{
		LeftShow_explain.SetActive(true);
		LeftShow_Fix.SetActive(false);
		Data_NorDetail.SetActive(false);
		Grids.GetComponent<UIDetailDisableTween>().DisableTween(null);
		Grids.GetComponent<UITable>().repositionNow = true;
	}
}
