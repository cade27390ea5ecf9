using UnityEngine;

/// <summary>
/// The team members beside the HUD; the hero plays alone here, so the list is empty.
/// </summary>
public class GameUITeamMembers : MonoBehaviour
{
    public static GameUITeamMembers Instance;
    public UILabel m_lblMembers;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void RefreshMembers()
    {
        m_lblMembers.text = string.Empty;
    }
}
