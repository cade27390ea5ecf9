/*
 * Runs the gem screen. Awake publishes the one static Instance, which the left sides read their
 * selection from, and Start hides the root. SetShow(true) and every tab change go through
 * InsetStoneStatus, which clears both shared selections, turns on one panel and one left side by
 * the tab's index, and rebuilds that tab's list. Pickupstonecomfirm sends the removal request,
 * then reopens the removal tab the same way. A selection made before a tab opens is lost, so it
 * must be set after.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The gem screen. BtnType is the open tab: 1 inset, 2 punch a hole, 3 combine gems, 4 remove a
/// gem, 5 upgrade a gem. Tabs 1 and 5 keep the selected item in kItme_temp, the others in
/// kItem_equip.
/// </summary>
public class UIInsetStonePanel : MonoBehaviour
{
    /// <summary>
    /// The order is load-bearing: each value is the index into the panel and left-side arrays in
    /// InsetStoneStatus, and the value plus one becomes BtnType, so reordering would mismatch tabs
    /// and views.
    /// </summary>
    public enum InsetStone_Status
    {
        insetStone,
        hitHole,
        stoneCombine,
        stonePickup,
        diamondUpgrade,
    }

    /// <summary>
    /// Set in Awake and nulled in OnDestroy; anything reading it after the panel is destroyed gets
    /// null.
    /// </summary>
    public static UIInsetStonePanel Instance;

    public GameObject RootUI;
    public GameObject Panel_1;
    public GameObject Panel_2;
    public GameObject Panel_3;
    public GameObject Panel_4;
    public GameObject Panel_5;
    public InsetStoneGrid m_InsetStoneGrid;
    public HitHoleGrid m_HitHoleGrid;
    public InsetStoneListGrid m_StoneCombineGrid;
    public InsetStoneListGrid m_StonePickupGrid;
    public DiamondUpgradeGrid m_DiamondUpgradeGrid;
    /// <summary>
    /// These five go in enum order in the lefts array.
    /// </summary>
    public UIInsetStoneLeftShowPanel m_InsetStoneLeft;
    public UIHitHoleLeftShowPanel m_HitHoleLeft;
    public UIStoneCombineLeftshow m_StoneCombineLeft;
    public UIPickUpLeftShowPanel m_PickUpLeft;
    public UIDiamondUpgradeLeftShowPanel m_DiamondUpgradeLeft;
    public GameObject Btn_InsetStone;
    public GameObject Btn_Hithole;
    public GameObject Btn_stonePickup;
    public GameObject HitHoleTip;
    public GameObject PickupTip;

    public Dictionary<int, InvGameItem> InsetStone_item_list = new Dictionary<int, InvGameItem>();
    public Dictionary<int, InvGameItem> HitHole_item_list = new Dictionary<int, InvGameItem>();
    public Dictionary<int, InvGameItem> StoneCombine_item_list = new Dictionary<int, InvGameItem>();
    public Dictionary<int, InvGameItem> StonePickup_item_list = new Dictionary<int, InvGameItem>();
    public Dictionary<int, InvGameItem> DiamondUpgrade_item_list = new Dictionary<int, InvGameItem>();
    /// <summary>
    /// Sprites whose enabled flag DisableUIInsetstoneSlot turns off, all at once.
    /// </summary>
    public List<UISprite> UIinsetstoneSlotcheck = new List<UISprite>();

    /// <summary>
    /// Derived from the enum: stonePickup (3) gives BtnType 4.
    /// </summary>
    public int BtnType { get; set; }
    public InvGameItem kItme_temp { get; set; }
    public InvGameItem kItem_equip { get; set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Only deactivates; no tab is built until SetShow(true).
        SetShow(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Showing always opens the inset tab.
    /// </summary>
    public void SetShow(bool bValue)
    {
        RootUI.SetActive(bValue);
        if (bValue)
        {
            InsetStoneStatus(InsetStone_Status.insetStone);
        }
    }

    /// <summary>
    /// Opens a tab: only its list, left side and button show, the selection is dropped, the list
    /// is built again and the left side shows its explanation.
    /// </summary>
    public void InsetStoneStatus(InsetStone_Status status)
    {
        BtnType = (int)status + 1;
        // Both are cleared on every tab change, so a left side never shows the previous tab's
        // item.
        kItme_temp = null;
        kItem_equip = null;
        HitHoleTip.SetActive(false);
        PickupTip.SetActive(false);
        // Index i in both arrays must match enum value i, so that i == (int)status picks exactly
        // one pair.
        GameObject[] panels = { Panel_1, Panel_2, Panel_3, Panel_4, Panel_5 };
        MonoBehaviour[] lefts = { m_InsetStoneLeft, m_HitHoleLeft, m_StoneCombineLeft, m_PickUpLeft, m_DiamondUpgradeLeft };
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i].SetActive(i == (int)status);
            lefts[i].gameObject.SetActive(i == (int)status);
        }
        // The inset and upgrade tabs share this button.
        Btn_InsetStone.SetActive(status == InsetStone_Status.insetStone || status == InsetStone_Status.diamondUpgrade);
        Btn_Hithole.SetActive(status == InsetStone_Status.hitHole);
        Btn_stonePickup.SetActive(status == InsetStone_Status.stonePickup);
        switch (status)
        {
            case InsetStone_Status.insetStone:
                m_InsetStoneGrid.RefreshGrid();
                m_InsetStoneLeft.Initialize();
                break;
            case InsetStone_Status.hitHole:
                m_HitHoleGrid.RefreshGrid();
                m_HitHoleLeft.Initialize();
                m_HitHoleLeft.AddItemToHole(null);
                break;
            case InsetStone_Status.stoneCombine:
                m_StoneCombineGrid.RefreshGrid();
                m_StoneCombineLeft.Initialize();
                break;
            case InsetStone_Status.stonePickup:
                m_StonePickupGrid.RefreshGrid();
                m_PickUpLeft.Initialize();
                m_PickUpLeft.AddItemToHole(null);
                break;
            case InsetStone_Status.diamondUpgrade:
                m_DiamondUpgradeGrid.RefreshGrid();
                m_DiamondUpgradeLeft.Initialize();
                break;
        }
        // Runs on every tab, even when Btn_InsetStone is hidden.
        Btn_InsetStone.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
    }

    public void DisableUIInsetstoneSlot()
    {
        foreach (UISprite check in UIinsetstoneSlotcheck)
        {
            check.enabled = false;
        }
    }

    /// <summary>
    /// Answer to the removal price box: yes asks the server to take the gem out of the chosen hole.
    /// </summary>
    public bool Pickupstonecomfirm(bool bYes)
    {
        if (bYes)
        {
            // Needs kItem_equip to be set when the answer is yes. The hole comes from
            // PickUpTipControl's stoneNum.
            Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_STONE_PICKUP, kItem_equip.ItemUID, PickUpTipControl.Instance.stoneNum, 0, 0);
            PickupTip.SetActive(false);
            // Reopening the tab drops the selection and rebuilds the removal list.
            InsetStoneStatus(InsetStone_Status.stonePickup);
        }
        // Returns true whatever the answer.
        return true;
    }
}
