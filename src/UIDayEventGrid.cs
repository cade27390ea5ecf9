/*
 * Keeps a grid of day-event slots in step with a target count. Slots are created from the template
 * when needed and cached by a generated name. Slots past the count are deactivated rather than
 * destroyed, and SetClean blanks the title of every cached slot.
 */
using System.Collections.Generic;

public class UIDayEventGrid : UnityEngine.MonoBehaviour
{
    //要绘制的模版
    public UnityEngine.GameObject m_template;

    private Dictionary<string, UIDayEventSlot> m_slots;
    private UIGrid m_grid;

    void Awake()
    {
        m_slots = new Dictionary<string, UIDayEventSlot>();
        m_grid = this.GetComponent(typeof(UIGrid)) as UIGrid;
    }

    public void SetClean()
    {
        foreach (KeyValuePair<string, UIDayEventSlot> pair in m_slots)
        {
            pair.Value.Clean();
        }
    }

    public void RefreshSlots(int targetCount)
    {
        if (m_template != null)
        {
            // The loop runs over the larger of the target count and the existing child count, so
            // surplus children are also visited and hidden.
            int maxCount = UnityEngine.Mathf.Max(targetCount, this.transform.GetChildCount());
            string strName = string.Empty;
            UIDayEventSlot script = null;
            for (int index = 0; index < maxCount; index++)
            {
                // Names are offset by 1000, so index 0 gives the template name plus '1000' and
                // index 1 gives '1001'; this string is the cache key.
                strName = m_template.name + (index + 1000).ToString();
                if (m_slots.ContainsKey(strName))
                {   
                    script = m_slots[strName];
                }
                else  //not found, create
                {  
                    UnityEngine.GameObject newSlot = NGUITools.AddChild(gameObject, m_template);
                    newSlot.name = strName;
                    script = newSlot.GetComponent(typeof(UIDayEventSlot)) as UIDayEventSlot;
                    // The index is fixed when the slot is created and selects which event row the
                    // slot displays.
                    script.nIndex = index;
                    m_slots[strName] = script;
                }

                script.gameObject.SetActive(index < targetCount);  //disable no item slot
                script.Refresh();
            }
        }

        m_grid.repositionNow = true;
    }
}
