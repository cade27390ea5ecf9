using UnityEngine;

/// <summary>
/// The exchange shop: the goods of the chosen sort, a page at a time, the one chosen to buy, and a
/// preview of the hero trying it on or its details.
/// </summary>
public class GameUIExchange : UIScreen<GameUIExchange>
{
    private const int PageSize = 4;

    public static int amount;

    public ExchangeGrid m_grid;
    public UILabel m_lblPage;
    public InGameDummy m_dummy;
    public UIEquipProperty m_attributes;
    public int m_curPageForShown;
    public InvGameItem m_viewItem;
    private int m_curSort;

    protected override void Awake()
    {
        base.Awake();
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
    }

    protected override void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
        base.OnDestroy();
    }

    /// <summary>
    /// Opening asks the server for the goods and dresses the preview as the hero.
    /// </summary>
    public override void SetShow(bool bValue)
    {
        base.SetShow(bValue);
        if (bValue)
        {
            m_viewItem = null;
            m_dummy.SetRoleData(Hero.MyHero.RoleType, Hero.MyHero.Sex, Hero.MyHero.DressingModels);
            ShowDummy();
            ExchangeManager.Instance.RequestListBySort(m_curSort);
        }
    }

    void OnMPEventHandler(MPEventArgs args)
    {
        if (args.Type == MPETypes.REQUEST_EXCHANGE_ITEM_OK)
        {
            RefreshShown();
        }
    }

    public int GetCurSort()
    {
        return m_curSort;
    }

    public void SelectSort(int nSort)
    {
        m_curSort = nSort;
        ExchangeSortSlot.SetFoucs(nSort);
        RefreshShown();
    }

    public void NextPageOfShown()
    {
        m_curPageForShown = Mathf.Min(m_curPageForShown + 1, PageCount() - 1);
        RefreshShown();
    }

    public void PrevPageOfShown()
    {
        m_curPageForShown = Mathf.Max(m_curPageForShown - 1, 0);
        RefreshShown();
    }

    /// <summary>
    /// The good shown in the cell of that index on the current page, or null.
    /// </summary>
    public InvGameItem GetItemByIndex(int nIndex)
    {
        return ExchangeManager.Instance.GetItemByIndex(m_curSort, m_curPageForShown * PageSize + nIndex);
    }

    public void DoBuyItem(InvGameItem item)
    {
        m_viewItem = item;
        m_attributes.ShowItemDetails(item, true);
    }

    public void ShowDummy()
    {
        m_dummy.gameObject.SetActive(true);
        m_attributes.gameObject.SetActive(false);
    }

    public void ShowAttributes()
    {
        m_dummy.gameObject.SetActive(false);
        m_attributes.gameObject.SetActive(true);
    }

    public void ConfirmBuyItem()
    {
        ConfirmBuyItem2(1);
    }

    /// <summary>
    /// Asks to buy count of the chosen good for its price; yes sends the purchase.
    /// </summary>
    public void ConfirmBuyItem2(int nCount)
    {
        InvGameItem item = m_viewItem;
        string text = string.Format(GameConfig.GetString("CONFIRM_EXCHANGE"), nCount, item.name, item.ShopExchangePrice * nCount);
        GameUIMessageBox.DoMessageBox(text, delegate(bool bYes)
        {
            if (bYes)
            {
                Game.Instance.RequestBuyExchangeItem(item.ShopGoodID, nCount);
            }
            return true;
        });
    }

    private int PageCount()
    {
        return Mathf.Max(1, (ExchangeManager.Instance.GetCountBySort(m_curSort) + PageSize - 1) / PageSize);
    }

    private void RefreshShown()
    {
        int shown = Mathf.Min(PageSize, ExchangeManager.Instance.GetCountBySort(m_curSort) - m_curPageForShown * PageSize);
        m_grid.RefreshSlots(shown);
        m_lblPage.text = (m_curPageForShown + 1) + "/" + PageCount();
    }
}
