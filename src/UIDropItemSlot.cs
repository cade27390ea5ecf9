/// <summary>
/// 回收/丢弃装备的按钮.
/// </summary>


using UnityEngine;

public class UIDropItemSlot : MonoBehaviour
{

    /// <summary>
    /// Set in the inspector: true makes this a sell slot, false a discard slot.
    /// </summary>
    public bool bSellItem = false;
    /// <summary>
    /// Sell quantity parsed from the input box, kept for the count confirmation callback.
    /// </summary>
    private int m_nCount = 0;

    /// <summary>
    /// The item being sold, held between the drop and the dialog callbacks.
    /// </summary>
    private InvGameItem m_trySellItem;

	void OnDrop (GameObject go)
	{

        if (UIItemSlot.s_cursorItem.IsExist && UIItemSlot.s_cursorItem.IsItem )
        {
            if (bSellItem)
            {
                m_trySellItem = UIItemSlot.s_cursorItem.draggedItem;
                //出售的时候也要分清情况，但凡可重叠的并且数目>1的都需要弹出输入框
                if( m_trySellItem.CountOfStack> 1 )
                {
                    // A stack of more than one asks for a quantity first, with the full stack size
                    // filled in.
                    GameUIMessageBox.DoInputBox(GameConfig.GetString("CONFIRM_SELL_ITEM_INPUT"), HandleInputBoxResultHandler, GameConfig.GetString("UICONFIRM"), m_trySellItem.CountOfStack.ToString(), INPUT_TYPE.NullType, 0);
                }
                else
                {
                    //出售数量为1
                    int sellprice = m_trySellItem.SellPrice;
                    //主宰计算
                    if( Hero.MyHero.TalentValue[31] != 0 )
                    {
                        // A non-zero TalentValue[31] passes the single-item price through
                        // Hero.WaterRule.
                        sellprice = Hero.WaterRule(sellprice, Hero.MyHero.TalentValue[31]);
                    }
                    //Vip计算
                    int value = 0;
                    if (GameConfig.Instance.VipConfiger.GetVipPow(Hero.MyHero.VipLevel, EVipPowType.EVPT_SELLPRICE, out value))
                    {
                        // The VIP bonus is a percentage: e.g. a price of 200 with value 10 becomes
                        // 200 * 110 / 100 = 220, and integer division drops any fraction.
                        sellprice = sellprice * (100 + value) / 100;
                    }
                    GameUIMessageBox.DoMessageBox(string.Format(GameConfig.GetString("CONFIRM_SELL_ITEM"), m_trySellItem.name, sellprice), HandleHandleMsgBoxResultHandlerhandler, false);

                }
                // The dragged item goes back to its slot right away; the sale itself happens
                // later, in a dialog callback.
                UIItemSlot.s_cursorItem.ReturnItem();
            }
            else
            {
                // Discarding throws the item away and clears the cursor without returning the
                // item.
                Hero.MyHero.ThrowItem(UIItemSlot.s_cursorItem.draggedItem);
                UIItemSlot.s_cursorItem.CleanItem();
            }
        }
        else
        {
            UIItemSlot.s_cursorItem.ReturnItem();
        }
	}

    private bool HandleInputBoxResultHandler(bool bYes , string content)
    {
        if (bYes)
        {
            if( int.TryParse(content, out m_nCount) && m_nCount > 0 )
            {
                // Quantities above the stack are clamped, so 50 entered for a stack of 20 sells
                // 20; zero, a negative number or non-numeric input shows the price error instead.
                if( m_nCount > m_trySellItem.CountOfStack )
                {
                    m_nCount = m_trySellItem.CountOfStack;
                }
                GameUIMessageBox.DoMessageBox(string.Format(GameConfig.GetString("CONFIRM_SELL_ITEM_COUNT"), m_trySellItem.name, m_nCount, m_trySellItem.SellPrice * m_nCount) , HandleHandleMsgBoxResultHandlerCount , false);
            }
            else
            {
                GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("AU_ERR_PRICE"), null);
            }
        }

        return true;
    }

    private bool HandleHandleMsgBoxResultHandlerCount(bool bYes)
    {
        if (bYes)
        {
            Hero.MyHero.SellItem(m_trySellItem, m_nCount);
            // After the sale, the equipment view's character dummy is rebuilt from the hero's
            // current dressing models.
            GameUIEquipment.Instance.m_ChtDummy.SetRoleData(Hero.MyHero.RoleType, Hero.MyHero.Sex, Hero.MyHero.DressingModels);
        }
        return true;
    }

    private bool HandleHandleMsgBoxResultHandlerhandler(bool bYes)
    {
        if (bYes)
        {
            Hero.MyHero.SellItem(m_trySellItem, 1);
            GameUIEquipment.Instance.m_ChtDummy.SetRoleData(Hero.MyHero.RoleType, Hero.MyHero.Sex, Hero.MyHero.DressingModels);
        }
        return true;
    }
}
