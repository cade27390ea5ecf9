/*
 * Handles one warehouse row's lock button. Rows are tracked by a global index, page*6 + row. Only
 * the row whose index equals SizeOfBackpack can be bought; other locked rows show a disabled
 * button, and unlocked rows hide it. A purchase is confirmed, checked against the hero's gold and
 * VIP gold, and sent to the server. The reply raises SizeOfBackpack and broadcasts a warehouse
 * change, which makes every row call CheckLock again.
 */
using UnityEngine;

public class UIWarehouseUnlockSlot : MonoBehaviour
{
	public  int indexOfBagLine = 0;
	
	public UIButtonEvent m_button;
    public UISprite m_background;

	// Use this for initialization
	void Start () 
	{	
		m_button.onClickHandler += OnEventClick;
		CheckLock();
    }

	void OnEventClick()
	{
		// Locking is checked on the row's first slot, at indexOfBagLine * 4, assuming four slots
		// per row.
		if ( Hero.MyHero.mHeroWarehouse.IsLock( Hero.MyHero.CurIndexOfBagForWarehouse, indexOfBagLine * 4) )
		{
			// The price entry is keyed by the next count, SizeOfBackpack + 1. If there is no
			// entry, nothing is shown.
			int warehousepage = (int)Hero.MyHero.mHeroWarehouse.SizeOfBackpack+1;
        	UnlockwarehouseBase pay;
			if (!GameConfig.Instance.m_UnlockwarehouseDB.DicMap.TryGetValue(warehousepage, out pay))
    		{
        		return;
    		}
			
			string szPrice = string.Empty;
            if (pay.nGold > 0)
    		{
    			szPrice = pay.nGold.ToString() + GameConfig.GetString("LBL_MONEY");
            }
            // When both prices are set, the VIP-gold text replaces the gold text.
            if(pay.nVipGold>0)
            {
            	szPrice = pay.nVipGold.ToString() + GameConfig.GetString("LBL_DIAMOND");
            }
			GameUIMessageBox.DoMessageBox(string.Format(GameConfig.GetString("PAY_UNLOCK_WAREHOUSE"), szPrice), HandleUnlockBag);
		}
	}
	
	void OnEnable()
	{
		CheckLock();
		
        Hero.MyHero.onHeroWarehouseChanged += CheckLock;
	}
	
	void OnDisable()
	{
        Hero.MyHero.onHeroWarehouseChanged -= CheckLock;
	}
	
	public void CheckLock()
    {
		// Example: page 1, row 2 gives 8. The row is buyable only while SizeOfBackpack is 8.
		int nIndex = Hero.MyHero.CurIndexOfBagForWarehouse*6 + indexOfBagLine;
		bool bLock = Hero.MyHero.mHeroWarehouse.IsLock( Hero.MyHero.CurIndexOfBagForWarehouse, indexOfBagLine * 4);

        m_button.gameObject.SetActive(bLock);
		if( bLock )
		{
			int nSizeOfBackpack = Hero.MyHero.mHeroWarehouse.SizeOfBackpack;
			if( nSizeOfBackpack != nIndex)
            {
				m_button.SetDisable( true );
                m_background.enabled = true;
            }
			else
			{
				m_button.SetDisable( false );
                m_background.enabled = false;
			}
		}
	}
    /// <summary>
    /// Every path returns true. A refusal does nothing further; the other checks repeat the ones
    /// made on click, in case the state changed while the box was open.
    /// </summary>
    public bool HandleUnlockBag(bool bYes)
    {
        if(bYes == false)
        {
            return true;
        }

		int warehousepage = (int)Hero.MyHero.mHeroWarehouse.SizeOfBackpack+1;
		if( Hero.MyHero.mHeroWarehouse.SizeOfBackpack != Hero.MyHero.CurIndexOfBagForWarehouse*6 + indexOfBagLine)
		{
			return true;
		}

        UnlockwarehouseBase pay;
		if (!GameConfig.Instance.m_UnlockwarehouseDB.DicMap.TryGetValue(warehousepage, out pay))
    	{
        	return true;
    	}
	
	    if (Hero.MyHero.Gold < pay.nGold)
	    {
	        GameUIMessageBox.Instance.DoNotEnoughMoneyBox(pay.nGold - Hero.MyHero.Gold);
	        return true;
	    }
		if(Hero.MyHero.VipGold < pay.nVipGold)
		{
			GameUIMessageBox.Instance.DoNotEnoughVipGold();
			return true;
		}	    
		// The handler is subscribed before the request is sent, so the reply cannot arrive
		// unheard.
		MultiplayManager.Instance.onMPEvent += HandleMultiplayManagerInstanceonMPEvent;
		//发送请求解锁仓库格子
		Game.Instance.RequestAddWarehousepage();
        GameUIMessageBox.ShowWaitingBox(GameConfig.GetString("UI_WAITING"));
		return true;
    }

	void HandleMultiplayManagerInstanceonMPEvent (MPEventArgs args)
	{
		// Other event types are ignored and leave the handler subscribed. It is removed only when
		// the unlock reply arrives.
		if(args.Type == MPETypes.UNLOCK_WAREHOUSEPAGE_OK)
		{
			MultiplayManager.Instance.onMPEvent -= HandleMultiplayManagerInstanceonMPEvent;
			GameUIMessageBox.HideWaitingBox();
			if(args.UID == (int)ErrorUnlockWarehousepage.ERROR_unlockok )
			{
				Hero.MyHero.mHeroWarehouse.SizeOfBackpack += 1;
				GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("PAY_UNLOCK_WAREHOUSE_OK"), null);
				
				// Broadcasting after the increment lets every row and slot redraw against the new
				// size.
				Hero.MyHero.BoardCastWarehouseChanged();
			}
			else
			{
				GameUIMessageBox.DoMessageOKBox("You failed !", null);
			}
		}
	}
}
