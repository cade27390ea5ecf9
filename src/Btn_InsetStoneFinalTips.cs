/*
 * Handles confirm and cancel on the hole-punching and stone-removal tips of the inset-stone panel.
 * Confirming a hole sends forge operation 18 with up to two chosen extra items, checking the price
 * only when the second is not used. Confirming removal looks up the stone in the selected hole and
 * shows a priced confirmation in money or diamonds, or a notice if there is no stone. Both cancels
 * hide their tip and put the panel back in its mode.
 */
using UnityEngine;

public class Btn_InsetStoneFinalTips : MonoBehaviour
{

    public enum TipType
    {
        HitHoleComfirm,
        HitHoleCancel,
        PickupComfirm,
        PickupCancel,
    }

    public TipType Btn_type;

    void OnClick()
    {
        SetStatus(Btn_type);
    }

    public void SetStatus(TipType type)
    {
        switch (type)
        {
            #region HitHoleComfirm
            case TipType.HitHoleComfirm:  
                int itemIcon1 = 0;
                int itemIcon2 = 0;

                // Each checkbox adds a fixed item id to the request, or 0 when unchecked.
                if (HitHoleTipShow.Instance.CheckUseIcon1)
                {
                    itemIcon1 = 440001;                    
                }
                else
                {
                    itemIcon1 = 0;
                }
                if (HitHoleTipShow.Instance.CheckUseIcon2)
                {
                    itemIcon2 = 480003;                    
                }
                else
                {
                    itemIcon2 = 0;
                }
                // With the second item chosen the request is sent without checking enoughtprice;
                // otherwise enoughtprice gates it and iscoins only chooses which not-enough box
                // appears.
                if (HitHoleTipShow.Instance.CheckUseIcon2)
                {
                    Game.Instance.RequestForge(18, UIInsetStonePanel.Instance.kItem_equip.ItemUID, itemIcon1, itemIcon2, 0);
                }
                else
                {
                    if (HitHoleTipShow.Instance.iscoins)
                    {
                        if (HitHoleTipShow.Instance.enoughtprice)
                        {
                            Game.Instance.RequestForge(18, UIInsetStonePanel.Instance.kItem_equip.ItemUID, itemIcon1, itemIcon2, 0);
                        }
                        else
                        {
                            GameUIMessageBox.Instance.DoNotEnoughMoneyBox();                           
                        }
                    }
                    else
                    {
                        if (HitHoleTipShow.Instance.enoughtprice)
                        {
                            Game.Instance.RequestForge(18, UIInsetStonePanel.Instance.kItem_equip.ItemUID, itemIcon1, itemIcon2, 0);
                        }
                        else
                        {
                            GameUIMessageBox.Instance.DoNotEnoughVipGold();
                        }
                    }
                }
                
                // The tip is hidden and the panel returned to hit-hole mode whether or not a
                // request went out.
                UIInsetStonePanel.Instance.HitHoleTip.SetActive(false);
                
               
                UIInsetStonePanel.Instance.InsetStoneStatus(UIInsetStonePanel.InsetStone_Status.hitHole);               
                break;
            #endregion
            #region HitHoleCancel
            case TipType.HitHoleCancel:                
                UIInsetStonePanel.Instance.HitHoleTip.SetActive(false);
                UIInsetStonePanel.Instance.InsetStoneStatus(UIInsetStonePanel.InsetStone_Status.hitHole);
                break;
            #endregion
            #region PickupComfirm
            case TipType.PickupComfirm:

                // stoneNum counts from 1, so stone 1 reads m_HoleData[0]; only a value above 1
                // counts as a stone to remove.
                if (UIInsetStonePanel.Instance.kItem_equip.m_HoleData[PickUpTipControl.Instance.stoneNum-1]>1)
                {
                    int pickupprice = 0;
                    // A true result selects the money wording; otherwise the else branch calls
                    // GetPickUpPrice again and uses the diamond wording with the price from that
                    // second call.
                    if (InsetStoneCalCulate.Instance.GetPickUpPrice(UIInsetStonePanel.Instance.kItem_equip,out pickupprice))
                    {
                        string text = string.Format(GameConfig.GetString("LBL_PICKUPSTONEMONEY"), pickupprice);
                        GameUIMessageBox.DoMessageBox(text, UIInsetStonePanel.Instance.Pickupstonecomfirm);
                    }
                    else if (!InsetStoneCalCulate.Instance.GetPickUpPrice(UIInsetStonePanel.Instance.kItem_equip, out pickupprice))
                    {
                        string text = string.Format(GameConfig.GetString("LBL_PICKUPSTONEDIAMOND"), pickupprice);
                        GameUIMessageBox.DoMessageBox(text, UIInsetStonePanel.Instance.Pickupstonecomfirm);
                    }
                }
                else
                {
                    // When the hole holds no stone, only an OK notice appears and the pickup tip
                    // stays open.
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("LBL_NOSTONETOPICKUP"),null);
                }               
                    break;
           #endregion
            #region PickupCancel
            case TipType.PickupCancel:
                // Closes the tip and puts the panel back in stone-pickup mode.
                UIInsetStonePanel.Instance.PickupTip.SetActive(false);
                UIInsetStonePanel.Instance.InsetStoneStatus(UIInsetStonePanel.InsetStone_Status.stonePickup);
                break;
            #endregion
        }
    }
}
