using UnityEngine;

/// <summary>
/// The page where the rewards earned are taken.
/// </summary>
public class GameGetRewardPanel : MonoBehaviour
{
    public static GameGetRewardPanel Instance;
    public GameObject m_rootUI;

    void Awake()
    {
        Instance = this;
        m_rootUI.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
