using UnityEngine;

/// <summary>
/// The HUD of a level: playing, or the score screen at its end.
/// </summary>
public class GameUIHUD : MonoBehaviour
{
    public enum E_UISTATUS
    {
        E_PLAYING,
        E_SCORE
    }

    public static GameUIHUD Instance;
    public GameObject m_scorePanel;

    void Awake()
    {
        Instance = this;
        SetCurStatue(E_UISTATUS.E_PLAYING);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetCurStatue(E_UISTATUS status)
    {
        m_scorePanel.SetActive(status == E_UISTATUS.E_SCORE);
    }
}
