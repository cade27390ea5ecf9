/*
 * Drives the middle detail area of the enhance tab, switching between the normal and enhanced item
 * views. When an item-detail event arrives from MultiplayManager, it refreshes the normal detail
 * view. Awake stores a static instance, which UIEnhancePanel and UIEnhanceSlot use to reach this
 * panel. Initialize empties the enhance hole, hides both views and re-lays out the grid, and
 * SetShow runs it before turning one view back on.
 */
using UnityEngine;

public class UIEnhanceLeftShowPanel : MonoBehaviour
{
    public enum LeftPanelType
    {
        normal,
        enhance
    }

    public GameObject Data_Normal;
    public GameObject Data_Enhance;
    public GameObject Data_NorDetail;
    public GameObject Data_EnhDetail;
    public GameObject Grids;
    public GameObject Explain;

    [HideInInspector]
    public LeftPanelType leftpaneltype;

    /// <summary>
    /// Assigned in Awake and cleared in OnDestroy, so Instance is null before Awake runs and after
    /// the object is destroyed.
    /// </summary>
    public static UIEnhanceLeftShowPanel mInstance;
    public static UIEnhanceLeftShowPanel Instance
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

    void Start()
    {
        Initialize();
        Explain.SetActive(true);
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
    }

    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
        mInstance = null;
    }

    void OnMPEventHandler(MPEventArgs args)
    {
        switch(args.Type)
        {
            case MPETypes.ITEM_DETAIL:
                {
                    // The detail is redrawn only while the normal detail view is visible and an
                    // item is selected; otherwise the event is ignored.
                    if (Data_NorDetail.activeSelf && UIEnhancePanel.Instance.kItem != null)
                    {
                        Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(UIEnhancePanel.Instance.kItem, false);
                        Grids.GetComponent<UIDetailDisableTween>().DisableTween(UIEnhancePanel.Instance.kItem);
                        Grids.GetComponent<UITable>().repositionNow = true;
                    }
                    break;
                }
        }
    }

    public void SetShow(LeftPanelType type)
    {
        // Both views are hidden first, so only the requested one ends up active; an unmatched type
        // leaves both hidden.
        Initialize();
        switch (type)
        {
            case LeftPanelType.normal:
                Data_Normal.SetActive(true);
                break;
            case LeftPanelType.enhance:
                Data_Enhance.SetActive(true);
                break;
            default:
                break;
        }
    }

    void Initialize()
    {
        // Passing null empties the hole icon and disables the enhance, buy-material and identify
        // buttons.
        UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
        this.Data_Enhance.SetActive(false);
        this.Data_Normal.SetActive(false);

        Grids.GetComponent<UIDetailDisableTween>().DisableTween(null);
        Grids.GetComponent<UITable>().repositionNow = true;
    }
}
