using UnityEngine;

/// <summary>
/// A screen T that the main menu opens and closes: its root holds all it shows.
/// </summary>
public abstract class UIScreen<T> : MonoBehaviour where T : UIScreen<T>
{
    public static T Instance;
    public GameObject m_root;

    void Awake()
    {
        Instance = (T)this;
        m_root.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetShow(bool bValue)
    {
        m_root.SetActive(bValue);
    }
}
