/*
 * Left side of the gem inlay view: it shows two hole icons and an item detail panel, and redraws
 * the detail when a multiplayer ITEM_DETAIL event arrives. Awake publishes the instance and
 * subscribes to MultiplayManager events, and OnDestroy unsubscribes and clears the instance.
 * Initialize, called from Start, resets the view to the explanation with both holes empty.
 */
using UnityEngine;

using Module.Log;

public class UIDiamondUpgradeLeftShowPanel : MonoBehaviour
{
    public GameObject LeftShow_insetstone_normal;
    public GameObject LeftShow_explain;
    public GameObject Data_NorDetail;

    public UISprite HoleItem1;
    public UIWidget background1;
    public UISprite HoleItem2;
    public UIWidget background2;
    public static UIDiamondUpgradeLeftShowPanel mInstance;
    public static UIDiamondUpgradeLeftShowPanel Instance
    {
        get { return mInstance; }
    }
    void Awake()
    {
        mInstance = this;
        // This subscription is paired with the unsubscribe in OnDestroy, which keeps the manager
        // from calling into this panel after it is destroyed.
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler; 
    }

    void Start()
    {
        Initialize();
    }

    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler; 
        mInstance = null;
    }


    void OnMPEventHandler( MPEventArgs args )
    {
        MPETypes eType = args.Type;

        switch (eType)
        {
            case MPETypes.ITEM_DETAIL:
                {
                    // Item details are only refreshed while the detail panel is visible and an
                    // item is selected on this tab, which keeps it in kItme_temp.
                    if (Data_NorDetail.activeSelf)
                    {
                         if ( UIInsetStonePanel.Instance.kItme_temp != null)
                        {
                            Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(UIInsetStonePanel.Instance.kItme_temp, false);
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    public void Initialize()
    {
        LeftShow_insetstone_normal.SetActive(false);
        LeftShow_explain.SetActive(true);
        Data_NorDetail.SetActive(false);

        HoleItem1.enabled = false;
        background1.enabled = false;
        HoleItem2.enabled = false;
        background2.enabled = false;
    }

    /// <summary>
    /// Filling hole 1 shows the item's icon and colors the frame with the item's color; a null item
    /// empties the hole and calls SetDisable(true) on the inset button's Btn_InsetStoneTip.
    /// </summary>
    public void AddItemToHole1(InvGameItem item)
    {
        if (item != null)
        {
            HoleItem1.atlas = item.baseItem.iconAtlas;
            HoleItem1.spriteName = item.baseItem.iconName;
            HoleItem1.MakePixelPerfect();
            background1.color = (item != null) ? (item.ItemColor) : Color.white;
            background1.enabled = true;
            HoleItem1.enabled = true;
        }
        else
        {
            background1.enabled = false;
            HoleItem1.enabled = false;
            UIInsetStonePanel.Instance.Btn_InsetStone.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
        }
    }

    /// <summary>
    /// Works the same way as AddItemToHole1 for the second hole, so emptying either hole disables
    /// the inset button.
    /// </summary>
    public void AddItemToHole2(InvGameItem item)
    {
        if (item != null)
        {
            HoleItem2.atlas = item.baseItem.iconAtlas;
            HoleItem2.spriteName = item.baseItem.iconName;
            HoleItem2.MakePixelPerfect();
            background2.color = (item != null) ? (item.ItemColor) : Color.white;
            background2.enabled = true;
            HoleItem2.enabled = true;
        }
        else
        {
            background2.enabled = false;
            HoleItem2.enabled = false;
            UIInsetStonePanel.Instance.Btn_InsetStone.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
        }
    }
}
