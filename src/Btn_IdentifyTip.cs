/*
 * Handles the buttons of the identify confirmation and result tips. Identify sends the forge
 * request, either free with the selected stone or paid in gold or VIP gold after a balance check,
 * then hides the stone tip. The other types reopen the stone tip, or close both tips and empty the
 * item hole.
 */
using UnityEngine;

public class Btn_IdentifyTip : MonoBehaviour
{

    public enum Btn_Identify_Tip
    {
        identify,
        again,
        cancel1,
        cancel2,
    }
    public Btn_Identify_Tip Btn_identifytip;

    void OnClick()
    {
        clickend(Btn_identifytip);
    }

    public void clickend(Btn_Identify_Tip type)
    {
        switch (type)
        {
            #region identify
            case Btn_Identify_Tip.identify:
                int price = 0;
                // The price is computed even on the free path, where it is not used.
                price = IdentifyCalculate.Instace.GetIdentifyPrice(UIEnhancePanel.Instance.kItem);
                // The free path sends the stone's uid as the second item argument and returns at
                // once; the paid paths send 0 there.
                if (IdentifyStoneTip.Instace.isfree)
                {
                    Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_IDENTIFY,
                        UIEnhancePanel.Instance.kItem.ItemUID,
                        IdentifyStoneTip.Instace.identifyItem.ItemUID,
                        0, 0);
                    UIEnhancePanel.Instance.IdentifyStoneTip.SetActive(false);
                    return;
                }
                // iscoins decides whether Gold or VipGold is checked against price. A short
                // balance shows the matching not-enough box and sends nothing.
                if (IdentifyCalculate.Instace.iscoins)
                {
                    if (Hero.MyHero.Gold >= price)
                    {
                        Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_IDENTIFY,
                        UIEnhancePanel.Instance.kItem.ItemUID,
                        0,
                        0, 0);
                    }
                    else
                    {
                        GameUIMessageBox.Instance.DoNotEnoughMoneyBox();
                    }
                }
                else
                {
                    if (Hero.MyHero.VipGold >= price)
                    {
                        Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_IDENTIFY,
                        UIEnhancePanel.Instance.kItem.ItemUID, 0, 0, 0);
                    }
                    else
                    {
                        GameUIMessageBox.Instance.DoNotEnoughVipGold();
                    }
                }
                // The stone tip is hidden whether or not the request was sent.
                UIEnhancePanel.Instance.IdentifyStoneTip.SetActive(false);
                break;
            #endregion 


            case Btn_Identify_Tip.again:
                IdentifyStoneTip.Instace.setData();
                UIEnhancePanel.Instance.IdentifyTip.SetActive(false);
                UIEnhancePanel.Instance.IdentifyStoneTip.SetActive(true);
                break;

            // Both cancel types do the same thing: close both tips and clear the hole with a null
            // item.
            case Btn_Identify_Tip.cancel1:
                UIEnhancePanel.Instance.IdentifyTip.SetActive(false);
                UIEnhancePanel.Instance.IdentifyStoneTip.SetActive(false);
                UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
                break;

            case Btn_Identify_Tip.cancel2:
                UIEnhancePanel.Instance.IdentifyTip.SetActive(false);
                UIEnhancePanel.Instance.IdentifyStoneTip.SetActive(false);
                UIEnhancePanel.Instance.AddEnhanceItemToHole(null);
                break;
        }
    }
}
