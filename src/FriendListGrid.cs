/*
 * Keeps a pool of friend-list slots cloned from m_template as children of a UIGrid, keyed by
 * generated names. RefreshSlots creates any missing slots, shows only the first targetCount,
 * refreshes every slot and asks the grid to reposition. Awake must run first so the dictionary and
 * grid exist.
 */
using UnityEngine;
using System.Collections.Generic;
/////////////////////////////////////////////////////////////////
public class FriendListGrid : MonoBehaviour
{
    public GameObject m_template = null;
    Dictionary<string, UIFriendItemSlot> m_slots = null;
    UIGrid m_grid = null;
    void Awake()
    {
        m_slots = new Dictionary<string,UIFriendItemSlot>();
        m_grid = GetComponent(typeof(UIGrid)) as UIGrid;       
    }
    public void SetClean()
    {
        foreach (var i in m_slots)
            i.Value.Clean();
    }



    public void RefreshSlots(int targetCount , bool online = false)
    {
        if (m_template != null)
        {
            // Covers existing children too, so slots left over from a longer earlier list are
            // hidden rather than left showing.
            int count = Mathf.Max(targetCount, transform.GetChildCount());
            string name = string.Empty;
            UIFriendItemSlot item = null;
            for (int i = 0; i < count; ++i)
            {
                // E.g. template "Slot" gives "Slot1000", "Slot1001"; online is applied only when a
                // slot is first created.
                name = m_template.name + (1000 + i).ToString();
                if (m_slots.ContainsKey(name))
                {
                    item = m_slots[name];
                }
                else
                {                    
                    GameObject dup = NGUITools.AddChild(this.gameObject, m_template);
                    dup.name = name;
                    item = dup.GetComponent(typeof(UIFriendItemSlot)) as UIFriendItemSlot;
                    item.m_nIndex = i;
                    item.m_InRoom = online;
                    m_slots[name] = item;
                }
                item.gameObject.SetActive((i < targetCount));
                item.Refresh();
            }
        }
        m_grid.repositionNow = true; ;
    }
}
