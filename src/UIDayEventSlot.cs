/*
 * One row showing the name of the day event at nIndex in DayEventManager_date.m_Events; Start
 * clears it and then refreshes it.
 */
using UnityEngine;
public class UIDayEventSlot : UnityEngine.MonoBehaviour
{
    public int nIndex;

    public UILabel m_lblTitle;
    public UIButtonEvent m_btn;

    void Start()
    {
        this.Clean();
        this.Refresh();
    }

    public void Clean()
    {
        m_lblTitle.text = string.Empty;
    }

    public void Refresh()
    {
        m_lblTitle.text = DayEventManager_date.m_Events[nIndex]["name"];
    }
}
