/*
 * Controls the left side of the identify panel, switching between an explanation view, the
 * selected item's details and the identify data label. Start resets the view and subscribes to
 * multiplayer events. OnDestroy unsubscribes and clears the static instance. ITEM_DETAIL events
 * redraw the details while the normal view is open.
 */
using UnityEngine;
using System;

/// <summary>
/// 鉴定面板左侧显示
/// </summary>
public class IdentifyLeftShowPanel : MonoBehaviour 
{
    public GameObject explain;
    public GameObject nomalData;
    public GameObject AllData;
    public GameObject Grids;
    public UILabel Identify_Data;


    public static IdentifyLeftShowPanel mInstance;

    public static IdentifyLeftShowPanel Instace { get { return mInstance; } }

    void Awake()
    {
        mInstance = this;
    }

	// Use this for initialization
	void Start () 
	{
        Initialize();

        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
	}

    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;                                                                

        // Cleared so Instace no longer returns a destroyed panel.
        mInstance = null;
    }

    void OnMPEventHandler(MPEventArgs args)
    {
        MPETypes type = args.Type;
        switch (type)
        {
            case MPETypes.ITEM_DETAIL:
                {
                    // Details are redrawn only while the normal view is active and an item is
                    // selected, so an ITEM_DETAIL event arriving during another view changes
                    // nothing.
                    if (nomalData.activeSelf && UIEnhancePanel.Instance.kItem != null)
                    {
                        AllData.GetComponent<UIEquipProperty>().ShowItemDetails(UIEnhancePanel.Instance.kItem, false);
                        Grids.GetComponent<UIDetailDisableTween>().DisableTween(UIEnhancePanel.Instance.kItem);
                        Grids.GetComponent<UITable>().repositionNow = true;
                    }
                }
                break;
        }
    }
    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="type"></param>
    public void SetShow(LeftPanelType type)
    {
        // Every state starts from the reset view. The default case leaves it there, with the
        // explanation shown.
        Initialize();
        switch (type)
        {
            case LeftPanelType.normal:
                {
                    AllData.GetComponent<UIEquipProperty>().ShowItemDetails(UIEnhancePanel.Instance.kItem, false);
                    nomalData.SetActive(true);
                    explain.SetActive(false);
                    Identify_Data.enabled = false;
                }
                break;

            case LeftPanelType.identify:
                {
                    nomalData.SetActive(false);
                    explain.SetActive(false);
                    Identify_Data.enabled = true;
                }
                break;
           default:
                break;
        }

    }

    public void Initialize()
    {
        // The reset state shows the explanation, hides the details and identify data, and lays out
        // the detail grid again.
        explain.SetActive(true);
        Identify_Data.enabled = false;
        nomalData.SetActive(false);
        Grids.GetComponent<UIDetailDisableTween>().DisableTween(null);
        Grids.GetComponent<UITable>().repositionNow = true;
    }

    //左侧状态
    public enum LeftPanelType
    {
        normal,
        identify,
    }
}
