using UnityEngine;

/// <summary>
/// The day activeness page: one row per day event, and the award detail panel.
/// </summary>
public class DayEventManager : MonoBehaviour
{
    public static DayEventManager Instance;
    public UIDayEventGrid m_grid;
    public GameObject RewardPanel;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void RefreshMissionGrids()
    {
        m_grid.RefreshSlots(DayEventManager_date.m_Events.Count);
    }
}
