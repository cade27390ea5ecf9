using UnityEngine;

/// <summary>
/// The NPC task tracker; its state picks the title it shows.
/// </summary>
public class NPCTRACK : MonoBehaviour
{
    public static NPCTRACK Instance;
    public GameObject NPCTrackPanel;
    public UILabel m_lblTitle;

    void Awake()
    {
        Instance = this;
        NPCTrackPanel.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetState(int nState)
    {
        m_lblTitle.text = GameConfig.GetString("NPCTRACK_STATE" + nState);
    }
}
