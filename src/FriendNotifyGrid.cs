/*
 * Keeps a pool of notification slots cloned from m_template under a UIGrid. Each time the object
 * is enabled, it fills the pool from the hero's friend-notification count, but only while
 * GameUIFriend.Instance exists. RefreshSlots creates missing slots, hides those past the count,
 * refreshes every slot and asks the grid to reposition.
 */
using UnityEngine;
using System.Collections.Generic;
/////////////////////////////////////////////////////////////////
public class FriendNotifyGrid : MonoBehaviour
{
    public GameObject m_template = null;
    Dictionary<string, UIFriendNotifItemSlot> m_slots = null;
    UIGrid m_grid = null;
    void Awake()
    {
        m_slots = new Dictionary<string, UIFriendNotifItemSlot>();
        m_grid = GetComponent(typeof(UIGrid)) as UIGrid;       
    }
    public void SetClean()
    {
        foreach (var i in m_slots)
            i.Value.Clean();
    }



    /// <summary>
    /// Unity runs Awake before OnEnable, so m_slots and m_grid are ready here.
    /// </summary>
    public void OnEnable()
    {
        if (GameUIFriend.Instance != null)
        {
            RefreshSlots(Hero.MyHero.GetFriendNtfCount());
        }
	}

    public void RefreshSlots(int targetCount)
    {
        if (m_template != null)
        {
            // Existing children are included, so slots from a longer earlier list are hidden, not
            // deleted.
            int count = Mathf.Max(targetCount, transform.GetChildCount());
            string name = string.Empty;
            UIFriendNotifItemSlot item = null;
            
            for (int i = 0; i < count; ++i)
            {
                // Name is the template name plus 1000+i, e.g. 1000, 1001; the dictionary maps it
                // back so each index gets one slot.
                name = m_template.name + (1000 + i).ToString();
                if (m_slots.ContainsKey(name))
                {
                    item = m_slots[name];
                }
                else
                {                    
                    GameObject dup = NGUITools.AddChild(this.gameObject, m_template);
                    dup.name = name;
                    item = dup.GetComponent(typeof(UIFriendNotifItemSlot)) as UIFriendNotifItemSlot;
                    item.m_nIndex = i;
                    m_slots[name] = item;
                }
                item.gameObject.SetActive((i < targetCount));
                item.Refresh();
            }
        }
        m_grid.repositionNow = true; ;
    }
}
