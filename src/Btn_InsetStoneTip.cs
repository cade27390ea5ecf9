/*
 * Sends each click, by BtnType, to the shared UIInsetStonePanel and the tips and tabs it holds.
 * Awake records the label's starting color so that SetDisable can switch between disableColor and
 * that color. A hithole or stonepickup click shows its tip and fills it through the tip's own
 * Instance. An addtoicon click hands the panel's selected item to the hit-hole or pick-up tab,
 * then enables that tab's action button.
 */
using UnityEngine;

/// <summary>
/// An action button of the gem screen. A disabled button ignores clicks, except the one that puts
/// the selected item into the tab's hole.
/// </summary>
public class Btn_InsetStoneTip : MonoBehaviour
{
    public enum Btn_InsetStoneTip_type
    {
        insetstone,
        hithole,
        stonepickup,
        addtoicon,
    }

    public Btn_InsetStoneTip_type BtnType;
    public UILabel m_lblText;
    public Color disableColor = new Color(0f, 0f, 0.17f, 1f);

    private bool m_bDisable;
    private Color m_oldTextColor;

    void Awake()
    {
        // SetDisable(false) restores this saved color, so Awake has to run before SetDisable is
        // first called.
        m_oldTextColor = m_lblText.color;
    }

    public void SetDisable(bool bValue)
    {
        m_lblText.color = bValue ? disableColor : m_oldTextColor;
        m_bDisable = bValue;
    }

    void OnClick()
    {
        UIInsetStonePanel panel = UIInsetStonePanel.Instance;
        if (BtnType != Btn_InsetStoneTip_type.addtoicon && m_bDisable)
        {
            return;
        }
        switch (BtnType)
        {
            case Btn_InsetStoneTip_type.hithole:
                panel.HitHoleTip.SetActive(true);
                HitHoleTipShow.Instance.SetIcon1();
                HitHoleTipShow.Instance.SetIcon2();
                HitHoleTipShow.Instance.SetData();
                break;
            case Btn_InsetStoneTip_type.stonepickup:
                panel.PickupTip.SetActive(true);
                PickUpTipControl.Instance.SetData();
                break;
            case Btn_InsetStoneTip_type.addtoicon:
                // A panel BtnType of 2 goes to the hit-hole tab and 4 to the pick-up tab; any
                // other value, or no selected item, leaves the click with no effect.
                if (panel.BtnType == 2 && panel.kItem_equip != null)
                {
                    UIHitHoleLeftShowPanel.Instance.AddItemToHole(panel.kItem_equip);
                    panel.Btn_Hithole.GetComponent<Btn_InsetStoneTip>().SetDisable(false);
                }
                else if (panel.BtnType == 4 && panel.kItem_equip != null)
                {
                    UIPickUpLeftShowPanel.Instance.AddItemToHole(panel.kItem_equip);
                    panel.Btn_stonePickup.GetComponent<Btn_InsetStoneTip>().SetDisable(false);
                }
                break;
        }
    }
}
