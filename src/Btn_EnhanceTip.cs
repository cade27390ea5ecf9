/*
 * Gives each NGUI button on the enhance, identify and wash screens one of several actions, chosen
 * by the serialized BtnType. A click runs Btn_Status, which confirms and starts an enhance, opens
 * or closes tip panels, places the selected item into the hole, or works out missing materials and
 * asks the server for their prices. SetDisable greys a button by swapping its background and label
 * colours for disableColor and blocks its clicks. The add-to-icon and purchase paths call
 * SetDisable on the other buttons' components, so those components must be present.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class Btn_EnhanceTip : MonoBehaviour
{
    public UISprite m_background;

    public UISprite m_lines;

    public UILabel m_lblText;

    /// <summary>
    /// Used as the greyed colour for both the background sprite and the label text while a button
    /// is disabled.
    /// </summary>
    public Color disableColor = new Color(0f, 0f, 0.17f, 1f);

    /// <summary>
    /// Checked on click: while true, every type except addtoicon ignores clicks.
    /// </summary>
    private bool m_bDisable;

    /// <summary>
    /// The background and label colours read in Awake, which SetDisable(false) puts back.
    /// </summary>
    private Color m_oldColor;

    private Color m_oldTextColor;

    public enum Btn_EnhanceTip_type
    {
        enhance,
        addpercent,
        addtoicon,
        identify,
        wash,
        buymaterial,
        closepercentTip,
    }

    public Btn_EnhanceTip_type BtnType;

    /// <summary>
    /// Saves the colours present at start so SetDisable can restore them. A reference left
    /// unassigned keeps its colour at default and is skipped later.
    /// </summary>
    void Awake()
    {
        if (m_background)
        {
            m_oldColor = m_background.color;
        }
        if (m_lblText)
        {
            m_oldTextColor = m_lblText.color;
        }
        m_bDisable = false;
    }

    private void OnClick()
    {
        // addtoicon is exempt, so the item can still be placed while the button looks greyed.
        if (BtnType != Btn_EnhanceTip_type.addtoicon && m_bDisable)
        return;
        Btn_Status( BtnType);
    }

    /// <summary>
    /// Sets the flag and the colours together; true uses disableColor, false restores the colours
    /// saved in Awake. m_lines is never recoloured here.
    /// </summary>
    public void SetDisable(bool bValue)
    {
        if (m_background)
        {
            m_background.color = bValue ? disableColor : m_oldColor;
        }
        if (m_lblText)
        {
            m_lblText.color = bValue ? disableColor : m_oldTextColor;
        }
        m_bDisable = bValue;
    }

    /// <summary>
    /// Refreshes the enhance detail after a purchase, only when the panel's BtnType is 1. The
    /// enhance button is enabled if requirements are met and never disabled here. The buy button is
    /// enabled while materials are short and disabled once they are enough.
    /// </summary>
    public void BuyGoodsSuccess()
    {
        if (UIEnhancePanel.Instance.BtnType == 1)
        {
            UIEnhanceLeftShowPanel.Instance.Data_EnhDetail.GetComponent<Data_Enhance_Detail>().refresh(UIEnhancePanel.Instance.kItem);
            if (EnhanceCalculate.Instance.enhance_IsFullfill)
            {
                P0_Enhance.Instance.Btn_Enhance.GetComponent<Btn_EnhanceTip>().SetDisable(false);
            }
            if (!EnhanceCalculate.Instance.enhance_IsEnoughMaterial)
            {
                P0_Enhance.Instance.Btn_BuyMaterial.GetComponent<Btn_EnhanceTip>().SetDisable(false);
            }
            else
            {
                P0_Enhance.Instance.Btn_BuyMaterial.GetComponent<Btn_EnhanceTip>().SetDisable(true);
            }
        }
    }

    /// <summary>
    /// Carries out the action for the given type. OnClick passes the button's own BtnType, but any
    /// caller can pass a type directly.
    /// </summary>
    public void Btn_Status(Btn_EnhanceTip_type type)
    {
        switch (type)
        {
            #region enhance
            case Btn_EnhanceTip_type.enhance:
                string text_enhance = string.Empty;
                // The price shown and its currency label come from isCoins: coins_price with
                // LBL_MONEY, otherwise Diamond_price with LBL_DIAMOND. The [f000ff]...[-] pair is
                // an NGUI colour tag around the price.
                if (EnhanceCalculate.Instance.isCoins)
                {
                    text_enhance = string.Format(
                                        GameConfig.GetString("LBL_CONFIRMTHISEQUIP"),
                                        "[f000ff]" + EnhanceCalculate.Instance.coins_price.ToString() + GameConfig.GetString("LBL_MONEY") + "[-]") + "\n" + GameConfig.GetString("CONFIRMENHANCE");
                }
                else
                {
                    text_enhance = string.Format(
                                        GameConfig.GetString("LBL_CONFIRMTHISEQUIP"),
                                        "[f000ff]" + EnhanceCalculate.Instance.Diamond_price.ToString() + GameConfig.GetString("LBL_DIAMOND") + "[-]") + "\n" + GameConfig.GetString("CONFIRMENHANCE");
                }
                UIEnhanceLeftShowPanel.Instance.Explain.SetActive(false);
                // Hides the explanation panel, then asks for confirmation; the enhance itself runs
                // only through ConfirmEnhance_click.
                GameUIMessageBox.DoMessageBox(text_enhance, UIEnhancePanel.Instance.ConfirmEnhance_click);
                break;
            #endregion


            case Btn_EnhanceTip_type.addpercent:
                UIEnhancePanel.Instance.PercentTip.SetActive(true);
                // Both icons are set before SetData fills in the tip's values.
                StonePercentTip_Detail.Instance.SetIcon1();
                StonePercentTip_Detail.Instance.SetIcon2();
                StonePercentTip_Detail.Instance.SetData();
                break;
            #region add to icon
            case Btn_EnhanceTip_type.addtoicon:
                // BtnType 1, 2 and 3 select the enhance, identify and wash screens. Each places
                // kItem into the hole and enables that screen's action button; any other value
                // only reaches the teaching step below.
                if (UIEnhancePanel.Instance.BtnType == 1)
                {
                    UIEnhanceLeftShowPanel.Instance.SetShow(UIEnhanceLeftShowPanel.LeftPanelType.enhance);
                    UIEnhancePanel.Instance.AddEnhanceItemToHole(UIEnhancePanel.Instance.kItem);
                    UIEnhanceLeftShowPanel.Instance.Data_EnhDetail.GetComponent<Data_Enhance_Detail>().refresh(UIEnhancePanel.Instance.kItem);
                    if (EnhanceCalculate.Instance.enhance_IsFullfill)
                    {
                        P0_Enhance.Instance.Btn_Enhance.GetComponent<Btn_EnhanceTip>().SetDisable(false);
                    }
                    if (!EnhanceCalculate.Instance.enhance_IsEnoughMaterial)
                    {
                        P0_Enhance.Instance.Btn_BuyMaterial.GetComponent<Btn_EnhanceTip>().SetDisable(false);
                    }
                }
                else if (UIEnhancePanel.Instance.BtnType == 2)
                {
                    // This left panel may not exist, so the null check guards the call; the wash
                    // branch does the same.
                    if (IdentifyLeftShowPanel.Instace != null)
                    {
                        IdentifyLeftShowPanel.Instace.SetShow(IdentifyLeftShowPanel.LeftPanelType.identify);
                    }
                    UIEnhancePanel.Instance.AddEnhanceItemToHole(UIEnhancePanel.Instance.kItem);
                    P1_Identify.Instance.Btn_Identify.GetComponent<Btn_EnhanceTip>().SetDisable(false);
                }
                else if (UIEnhancePanel.Instance.BtnType == 3)
                {
                    if (WashLeftShowPanel.Instace != null)
                    {
                        WashLeftShowPanel.Instace.SetShow(WashLeftShowPanel.LeftPanelType.Wash);
                    }
                    UIEnhancePanel.Instance.AddEnhanceItemToHole(UIEnhancePanel.Instance.kItem);
                    P2_Wash.Instance.Btn_Wash.GetComponent<Btn_EnhanceTip>().SetDisable(false);
                }
                
                if(UITeachingMain.instance!=null)
                    UITeachingMain.instance.ShowHelpStrengthenStart();
                break;
            #endregion 


            case Btn_EnhanceTip_type.identify:
                IdentifyStoneTip.Instace.setData();
                UIEnhancePanel.Instance.IdentifyStoneTip.SetActive(true);
                break;
            case Btn_EnhanceTip_type.wash:
                UIEnhancePanel.Instance.WashStoneTip.SetActive(true);
                WashStoneTip.Instace.setData();
                break;
            #region buy material
            case Btn_EnhanceTip_type.buymaterial:
                if (UITeachingMain.instance != null)
                    UITeachingMain.instance.ShowHelpStrengthenDone();
                // buyGoods is cleared first so entries from an earlier purchase don't carry over.
                StoreByBaseIDData.buyGoods.Clear();
                // An entry is added only for a material that is short, keyed 1 or 2, holding the
                // item uid under key 2 and the missing amount under key 3. Example: needing 5 and
                // having 3 adds a count of 2.
                if (EnhanceCalculate.Instance.Cur_matial1_count < EnhanceCalculate.Instance.Need_matial1_count)
                {
                    Hashtable table = new Hashtable();
                    table.Add((byte)2,
                        EnhanceCalculate.Instance.material_1.baseItem.uid);
                    table.Add((byte)3,
                        EnhanceCalculate.Instance.Need_matial1_count - EnhanceCalculate.Instance.Cur_matial1_count);
                    StoreByBaseIDData.buyGoods.Add(1, table);
                }
                if (EnhanceCalculate.Instance.Cur_matial2_count < EnhanceCalculate.Instance.Need_matial2_count)
                {
                    Hashtable table = new Hashtable();
                    table.Add((byte)2,
                        EnhanceCalculate.Instance.material_2.baseItem.uid);
                    table.Add((byte)3,
                        EnhanceCalculate.Instance.Need_matial2_count - EnhanceCalculate.Instance.Cur_matial2_count);
                    
                    StoreByBaseIDData.buyGoods.Add(2, table);
                }
                // When IsEmpty reports too few free slots, a message box is shown and nothing is
                // sent to the server. With no shortfall buyGoods stays empty, IsEmpty returns true
                // and the price request is sent anyway.
                if (!IsEmpty(StoreByBaseIDData.buyGoods))
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("FirstPayPackFull"), null);
                }
                else
                {
                    // The request carries the price-info sub-code under key 0 and the purchase
                    // table under key 1.
                    Dictionary<byte, object> data = new Dictionary<byte, object>();
                    data.Add((byte)0, STOREBYBASEID_CODE.OP_PRICE_INFO);
                    data.Add((byte)1, StoreByBaseIDData.buyGoods);
                    Game.Instance.SendToServer(Game.OP_STOREBYBASEID, data, true);
                }
                break;
            #endregion 
            case Btn_EnhanceTip_type.closepercentTip:
                UIEnhancePanel.Instance.PercentTip.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Returns true when the backpack has enough empty grid slots for the purchases in the given
    /// table. Each entry needs one slot unless its id is 777777, or the backpack already holds a
    /// stackable item of that id with room left for the whole count.
    /// </summary>
    private bool IsEmpty(Dictionary<byte, object> dirt)
    {
        int num = 0;
        int emptynum = Hero.MyHero.HeroBackpack.GridEmptyNum();
        Hashtable table;
        foreach (KeyValuePair<byte, object> i in dirt)
        {
            num++;
            table = (Hashtable)i.Value;
            int baseid = (int)table[(byte)2];
            int count = (int)table[(byte)3];
            // An entry with this id is not counted against free slots.
            if (baseid == 777777)
            {
                num--;
            }
            else
            {
                InvGameItem item = Hero.MyHero.HeroBackpack.GetItemByBaseUID(baseid, 1);
                // Example: two entries, the first stackable with 10 places left for a count of 4,
                // so num falls from 2 to 1 and a single empty slot is enough.
                if (item != null && item.baseItem.maxOfStack > 1 && item.LeftCountOfStack >= count)
                {
                    num--;
                }
            }
        }
        if (emptynum >= num)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
