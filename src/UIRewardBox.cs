using UnityEngine;

/// <summary>
/// The reward box that pops up over the screens.
/// </summary>
public class UIRewardBox : MonoBehaviour
{
    public static UIRewardBox instance;
    public GameObject m_root;

    void Awake()
    {
        instance = this;
        m_root.SetActive(false);
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void SetRewardBoxActive(bool bValue)
    {
        m_root.SetActive(bValue);
    }
}
