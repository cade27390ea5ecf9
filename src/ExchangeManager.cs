/*
 * Holds the exchange-shop catalogue in a lazily created singleton, in one list per item sort.
 * SetData merges a server Hashtable of goods into those lists and then raises
 * REQUEST_EXCHANGE_ITEM_OK. The getters read by sort and position, with the sort kept below
 * MAX_SHOPITEM_SORT.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class ExchangeManager
{
    /// <summary>
    /// Exclusive upper bound on the sorts the getters accept; SetData raises it.
    /// </summary>
    public int MAX_SHOPITEM_SORT = 5;

    public static ExchangeManager mInstance;
    public static ExchangeManager Instance
    {
        get
        {
            CreateInstance();
            return mInstance;
        }
    }
    public static void CreateInstance()
    {
        if (mInstance == null)
        {
            mInstance = new ExchangeManager();
        }

    }

    bool m_requested;

    Dictionary<int, List<InvGameItem>> m_ItemList;
    public ExchangeManager()
    {
        m_ItemList = new Dictionary<int, List<InvGameItem>>();
    }
    /// <summary>
    /// Asks Game for the exchange list while m_requested is false.
    /// </summary>
    public void RequestListBySort(int nSort)
    {
        if (!m_requested)
        {
            Game.Instance.RequestExchangeItemList();
        }
    }

    /// <summary>
    /// Each entry's value is a Hashtable keyed by NET_EXCHANGE byte codes with boxed int values;
    /// other key or value types make the casts throw InvalidCastException. Absent fields stay 0, so
    /// such an item goes to sort 0 with price 0.
    /// </summary>
    public void SetData( System.Collections.Hashtable ht )
    {
        foreach (System.Collections.DictionaryEntry entryItem in ht)
        {
            System.Collections.Hashtable ht2 = (System.Collections.Hashtable)entryItem.Value;
            if (ht2 != null)
            {
                int nGoodsID = 0;
                int nItemSort = 0;
                int nItemBaseID = 0;
                int nItemAmount = 0;
                int nItemLevel = 0;
                int nPrice = 0;
                foreach (System.Collections.DictionaryEntry item in ht2)
                {
                    switch ((NET_EXCHANGE)((byte)item.Key))
                    {
                        case NET_EXCHANGE.BASE_ITEM_ID:
                            nItemBaseID = (int)item.Value;
                            break;
                        case NET_EXCHANGE.EXCHANGE_TYPE:
                            break;
                        case NET_EXCHANGE.GOOD_ID:
                            nGoodsID = (int)item.Value;
                            break;
                        case NET_EXCHANGE.ITEM_AMOUNT:
                            nItemAmount = (int)item.Value;
                            break;
                        case NET_EXCHANGE.ITEM_LEVEL:
                            nItemLevel = (int)item.Value;
                            break;
                        case NET_EXCHANGE.ITEM_SORT:
                            nItemSort = (int)item.Value;
                            break;
                        case NET_EXCHANGE.ITEM_TICKETCOUNT:
                            nPrice = (int)item.Value;
                            break;
                    }
                }
                InvGameItem invItem = InvGameItem.createNewItem(nItemBaseID, 0, true);
                invItem.CountOfStack = nItemAmount;
                invItem.ShopExchangePrice = nPrice;
                invItem.ShopGoodID = nGoodsID;
                invItem.ItemLevel = nItemLevel;
                if (!m_ItemList.ContainsKey(nItemSort))
                {
                    m_ItemList[nItemSort] = new List<InvGameItem>();
                }

                // An existing good with the same ShopGoodID in this sort is removed first, so a
                // resent good replaces it and moves to the end. The break stops after the first
                // match, which also keeps the foreach valid after Remove.
                foreach (InvGameItem item in m_ItemList[nItemSort])
                {
                    if (item.ShopGoodID == nGoodsID)
                    {
                        m_ItemList[nItemSort].Remove(item);
                        break;
                    }
                }

                // Bag-of-gold items go to the front of their sort; other items are appended.
                if (invItem.IsBagOfGold())
                {
                    m_ItemList[nItemSort].Insert(0, invItem);
                }
                else
                {
                    m_ItemList[nItemSort].Add(invItem);
                }


                // The limit grows to take in the sort, so the getters reach it.
                if (nItemSort >= MAX_SHOPITEM_SORT)
                {
                    // Example: sort 7 arriving with the limit at 5 sets it to 8.
                    MAX_SHOPITEM_SORT = nItemSort + 1;
                }
            }
        }

        // Raised once per call, even for an empty table.
        MultiplayManager.Instance.AddNewEvent(MPETypes.REQUEST_EXCHANGE_ITEM_OK);
    }
    public InvGameItem GetItemByIndex(int nSort, int nIndex)
    {
        // Returns null for a negative or too large sort or index, or a sort without a list.
        if (nSort < MAX_SHOPITEM_SORT &&
            m_ItemList.ContainsKey(nSort) &&
            nIndex < m_ItemList[nSort].Count && nIndex >= 0 && nSort >= 0)
        {
            return m_ItemList[nSort][nIndex];
        }

        return null;
    }
    public int GetCountBySort(int nSort)
    {
        if (nSort >= 0 && nSort < MAX_SHOPITEM_SORT && m_ItemList.ContainsKey(nSort))
        {
            return m_ItemList[nSort].Count;
        }
        return 0;
    }
}
