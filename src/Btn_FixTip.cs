/*
 * Gives each button on the repair panel one of several actions, chosen by the serialized Type:
 * repair one item, repair all, dismantle, combine chips, or either of two upgrades. Every action
 * first opens a confirmation box built from configured strings and prices from UIFixCalculate; the
 * work itself runs in the matching UIFixPanel callback. Combine and both upgrades first need at
 * least one empty backpack position, otherwise a bag-full notice is shown instead. SetDisable
 * greys background, lines and label together and blocks clicks.
 */
using UnityEngine;

public class Btn_FixTip : MonoBehaviour
{

    public UISprite m_background;

    public UISprite m_lines;

    /// <summary>
    /// The original colours of the background, the line sprite and the label, saved in Awake and
    /// restored by SetDisable(false).
    /// </summary>
    private Color m_oldColor;

    private Color m_oldColor2;

    private Color m_oldTextColor;

    public UILabel m_lblText;

    public enum Btn_Fix_Tip
    {
        fixone,
        fixall,
        dispart,
        combine,
        Qupdate,
        Lupdate,
    }

    public Btn_Fix_Tip Type;

    private bool m_bDisable;

    /// <summary>
    /// Applied to all three parts while disabled.
    /// </summary>
    public Color disableColor = new Color(0f, 0f, 0.17f, 1f);

    /// <summary>
    /// m_lines is read inside the background check, so both must be assigned for the line colour to
    /// be saved.
    /// </summary>
    void Awake()
    {
        if (m_background)
        {
            m_oldColor = m_background.color;
            m_oldColor2 = m_lines.color;
        }
        if (m_lblText)
        {
            m_oldTextColor = m_lblText.color;
        }
        m_bDisable = false;
    }

    /// <summary>
    /// Recolours each assigned part and stores the flag that OnClick checks; unlike Btn_EnhanceTip,
    /// this one also recolours m_lines.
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
        if (m_lines)
        {
            m_lines.color = bValue ? disableColor : m_oldColor2;
        }
        m_bDisable = bValue;
    }


    /// <summary>
    /// A disabled button ignores every click type.
    /// </summary>
    void OnClick()
    {
        if (m_bDisable)
            return;
        click(Type);
    }

    void click(Btn_Fix_Tip type)
    {
        switch (type)
        {
            case Btn_Fix_Tip.fixone:
                string fixone_text = string.Empty;
                // With no selected item the text stays empty, but the confirmation box still opens
                // with the repair callback.
                if (UIFixPanel.Instance.kItem != null)
                {
                    // MSGREPAIR takes the price as argument 0 and the item's HTML name as argument
                    // 1.
                    fixone_text = string.Format(
                        GameConfig.GetString("MSGREPAIR"),
                        UIFixCalculate.Instance.GetFixOnePrice(UIFixPanel.Instance.kItem),
                        UIFixPanel.Instance.kItem.nameHtml);
                }
                GameUIMessageBox.DoMessageBox(fixone_text, UIFixPanel.Instance.On_Fixone_Click);
                break;
            case Btn_Fix_Tip.fixall:
                string fixall_text = string.Empty;
                fixall_text = string.Format(
                    GameConfig.GetString("MSGREPAIR"),
                    UIFixCalculate.Instance.GetFixAllPrice(),
                    GameConfig.GetString("LBL_BODYEQUIP"));
                // The confirmation box opens before the teaching step is told about the click.
                GameUIMessageBox.DoMessageBox(fixall_text, UIFixPanel.Instance.On_Fixall_Click);

                if (UITeachingMain.instance != null)
                    UITeachingMain.instance.On_BtnFixAll_Click();
                break;
            #region dispart 
            case Btn_Fix_Tip.dispart:
                string dispart_text = string.Empty;
                if (UIFixPanel.Instance.kItem != null)
                {
                    dispart_text = GameConfig.GetString("LBL_CHECKDISPART");
                }
                GameUIMessageBox.DoMessageBox(dispart_text, UIFixPanel.Instance.On_Dispart_Click);
                break;
            #endregion
            #region combine
            case Btn_Fix_Tip.combine:
                // One free position is required before anything is shown.
                if (Hero.MyHero.HeroBackpack.GetCountOfEmptyPosition() >= 1)
                {
                    string combine_text = string.Empty;
                    if (UIFixPanel.Instance.kItem != null)
                    {
                        // Item type 102 is priced in money through the equipment-chip price. Types
                        // 114 and 115 both use the wing-chip price in diamonds and differ only in
                        // the label. Any other type leaves the text empty.
                        if (UIFixPanel.Instance.kItem.GetItemType() == 102)
                        {
                            combine_text = GameConfig.GetString("LBL_CHECKCOMBINEEQUIP") + 
                                "\n" + UIFixCalculate.Instance.GetEquipChipCombinePrice(UIFixPanel.Instance.kItem) +
                                GameConfig.GetString("LBL_MONEY");
                        }
                        else if (UIFixPanel.Instance.kItem.GetItemType() == 114)
                        {
                            combine_text = GameConfig.GetString("LBL_COMBINEWING") + "\n"
                                + UIFixCalculate.Instance.GetWingChipCombinePrice(UIFixPanel.Instance.kItem) +
                                GameConfig.GetString("LBL_DIAMOND");
                        }
                        else if (UIFixPanel.Instance.kItem.GetItemType() == 115)
                        {
                            combine_text = GameConfig.GetString("LBL_COMBINEFASHION") + "\n"
                                + UIFixCalculate.Instance.GetWingChipCombinePrice(UIFixPanel.Instance.kItem) +
                                GameConfig.GetString("LBL_DIAMOND");
                        }
                    }
                    GameUIMessageBox.DoMessageBox(combine_text, UIFixPanel.Instance.On_Combine_Click);
                }
                else
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("DIALOG_BAGISFULL"), null);
                }
                break;

            #endregion
            #region Qupdate
            case Btn_Fix_Tip.Qupdate:
                if (Hero.MyHero.HeroBackpack.GetCountOfEmptyPosition() >= 1)
                {
                    string upgrade_text = string.Empty;
                    if (UIFixPanel.Instance.kItem != null)
                    {
                        // The message is the cost label, a line break, the chip price and the
                        // money label; the Lupdate case below repeats this pattern with its own
                        // label and price.
                        upgrade_text = GameConfig.GetString("LBL_QUPDATEWILLCOST")
                            + "\n" + UIFixCalculate.Instance.GetChipQupdatePrice(UIFixPanel.Instance.kItem) 
                            + GameConfig.GetString("LBL_MONEY");
                    }
                    GameUIMessageBox.DoMessageBox(upgrade_text, UIFixPanel.Instance.On_Qupdate_Click);
                }
                else
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("DIALOG_BAGISFULL"), null);
                }
                break;
            #endregion
            #region Lupdate
            case Btn_Fix_Tip.Lupdate:
                if (Hero.MyHero.HeroBackpack.GetCountOfEmptyPosition() >= 1)
                {
                    string upgrade_text = string.Empty;
                    if (UIFixPanel.Instance.kItem != null)
                    {
                        upgrade_text = GameConfig.GetString("LBL_LUPDATEWILLCOST")
                                       + "\n" + UIFixCalculate.Instance.GetChipLupdatePrice(UIFixPanel.Instance.kItem)
                                       + GameConfig.GetString("LBL_MONEY");
                    }
                    GameUIMessageBox.DoMessageBox(upgrade_text, UIFixPanel.Instance.On_Lupdate_Click);
                }
                else
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("DIALOG_BAGISFULL"), null);
                }
                break;
                #endregion
        }
    }
}
