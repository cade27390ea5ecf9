/*
 * A tab for one shop item sort. Tabs register in the static ms_slots by m_nIndex so SetFoucs can
 * highlight exactly the given tab. A click focuses the tab, resets the page to 0 and selects its
 * sort in GameUIExchange.
 */
using UnityEngine;
using System.Collections.Generic;
public class ExchangeSortSlot : MonoBehaviour
{
    public static Dictionary<int, ExchangeSortSlot> ms_slots = new Dictionary<int, ExchangeSortSlot>();

    public static void SetFoucs(int nIndex)
    {
        foreach (KeyValuePair<int, ExchangeSortSlot> item in ms_slots)
        {
            item.Value.SetSelected(item.Key == nIndex);
        }
    }

    public int m_nIndex;
    public UISprite m_imgSelect;
    void Start()
    {
        ms_slots[m_nIndex] = this;
        // Matches the current sort in GameUIExchange so the highlight is right on first display.
        if (m_nIndex == GameUIExchange.Instance.GetCurSort())
        {
            SetSelected(true);
        }
        else
        {
            SetSelected(false);
        }
    }
    void OnDestroy()
    {
        // Destroying any one tab empties the whole registry.
        ms_slots.Clear();
    }

    public void SetSelected(bool bValue)
    {
        m_imgSelect.enabled = bValue;
    }

    public void OnClick()
    {
        SetFoucs(m_nIndex);
        GameUIExchange.Instance.m_curPageForShown = 0;
        GameUIExchange.Instance.SelectSort(m_nIndex);
    }
}
