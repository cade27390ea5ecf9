/*
 * Keeps a pool of shop slot instances under a UIGrid. RefreshSlots creates missing slots from
 * m_template, shows the first targetCount and hides the rest, refreshes each, and asks the grid to
 * reposition. SetClean blanks every pooled slot.
 */
using UnityEngine;
using System.Collections.Generic;
public class ExchangeGrid : MonoBehaviour
{
    public GameObject m_template;

    Dictionary<string, ExchangeItemSlot> m_slots;
    UIGrid m_grid;
    void Awake()
    {
        m_slots = new Dictionary<string, ExchangeItemSlot>();
        m_grid = GetComponent(typeof(UIGrid)) as UIGrid;
    }

    public void SetClean()
    {
        foreach( KeyValuePair<string, ExchangeItemSlot> item in m_slots)
        {
            item.Value.Clean();
        }
    }
    public void RefreshSlots(int targetCount)
    {
        if (m_template != null)
        {
            // Taking the larger of the target and the child count also visits surplus slots so
            // they get hidden.
            int cnt = Mathf.Max(targetCount, transform.GetChildCount());
            string strName = string.Empty;
            ExchangeItemSlot slot = null;
            for (int index = 0; index < cnt; ++index)
            {
                // The name is the template name plus index+1000, so index 0 appends "1000"; a slot
                // already stored under that name is reused.
                strName = m_template.name + (index+1000).ToString();
                if ( m_slots.ContainsKey(strName) )
                {
                    slot = m_slots[strName];
                }
                else
                {
                    GameObject instance = NGUITools.AddChild(gameObject, m_template);
                    instance.name = strName;
                    slot = instance.GetComponent(typeof(ExchangeItemSlot)) as ExchangeItemSlot;
                    slot.nIndexOfShop = index;
                    m_slots[strName] = slot;
                }

                // Hidden slots are refreshed as well.
                slot.gameObject.SetActive( index < targetCount );
                slot.Refresh();
            }
        }

        m_grid.repositionNow = true;
    }
}
