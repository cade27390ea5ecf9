/*
 * Buy button: ignored while index is negative. A full bag or too little VipGold shows a message;
 * otherwise a confirmation box sends the purchase when the answer is yes.
 */
using UnityEngine;

public class EveryDayPanelShopButton : MonoBehaviour {
    void OnClick()
    {
        if (EveryDayPanelShopData.instance.index < 0) return;
        if (EveryDayPanelShopData.instance.IsEmpty())
            GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("DIALOG_BAGISFULL"), null);
        else if (Hero.MyHero.VipGold < EveryDayPanelShopData.instance.nowPrice)
        {
            GameUIMessageBox.Instance.DoNotEnoughVipGold();
        }
        else
            GameUIMessageBox.DoMessageBox(GameConfig.GetString("MSGSHOPBUY"), new GameUIMessageBox.MsgBoxResultHandler(BuyStatus), false);
    }

    /// <summary>
    /// Dialog callback; returns false for either answer.
    /// </summary>
    private bool BuyStatus(bool b)
    {
        if (b)
        {
            EveryDayPanelShopData.instance.SendCmdReward();
        }
        return false;
    }
}
