/*
 * Dispatches a shop button click by mType to GameUIExchange or the main menu. Buying a stackable
 * item first opens a numeric input box whose answer goes to messBox; a non-stackable item goes
 * straight to ConfirmBuyItem.
 */
using UnityEngine;

public class ExchangeItemButton : MonoBehaviour
{
    public int nSort;
    public enum BUTTON_TYPE
    {
        SELECTSORT = 0,
        SHOWDUMMY,
        SHOWATTRIBUTES,
        BUYITEM,
        CLOSEEXCHANGE,
        NEXTPAGE,
        PREVPAGE,
    }
    public BUTTON_TYPE mType;
    void OnClick()
    {
        switch (mType)
        {
            case BUTTON_TYPE.SELECTSORT:
                // The page is reset before SelectSort so the new sort opens on its first page.
                GameUIExchange.Instance.m_curPageForShown = 0;
                GameUIExchange.Instance.SelectSort(nSort);
                break;
            case BUTTON_TYPE.SHOWDUMMY:
                GameUIExchange.Instance.ShowDummy();
                break;
            case BUTTON_TYPE.SHOWATTRIBUTES:
                GameUIExchange.Instance.ShowAttributes();
                break;
            case BUTTON_TYPE.CLOSEEXCHANGE:
                GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_PUBLICZONE);
                break;
            case BUTTON_TYPE.BUYITEM:
                if (GameUIExchange.Instance.m_viewItem != null && GameUIExchange.Instance.m_viewItem.IsStackable())
                {
                    GameUIMessageBox.DoInputBox(GameConfig.GetString("LBL_BUYNUM"), messBox, GameConfig.GetString("UICONFIRM"), "1", INPUT_TYPE.OnlyNumber, 5);
                }
                else if (GameUIExchange.Instance.m_viewItem != null)
                {
                    GameUIExchange.Instance.ConfirmBuyItem();
                }
                break;

            case BUTTON_TYPE.NEXTPAGE:
                GameUIExchange.Instance.NextPageOfShown();
                break;

            case BUTTON_TYPE.PREVPAGE:
                GameUIExchange.Instance.PrevPageOfShown();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns true on every path. Cancel, an empty answer or "0" buys nothing. Otherwise the
    /// amount is parsed, made positive and capped at 99999, so "-12" buys 12 and "250000" buys
    /// 99999. It is stored in GameUIExchange.amount before ConfirmBuyItem2.
    /// </summary>
    bool messBox(bool b, string amount)
    {
        if (!b || amount == string.Empty || amount == "0") return true;

        int iA;
        int.TryParse(amount, out iA);
        iA = Mathf.Abs(iA);
        if (iA > 99999)
        {
            iA = 99999;
            amount = "99999";
        }

        GameUIExchange.amount = iA;
        
        GameUIExchange.Instance.ConfirmBuyItem2(iA);

        return true;
    }
}
