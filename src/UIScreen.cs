using UnityEngine;

/// <summary>
/// A screen T that the main menu opens and closes: its root holds all it shows.
/// </summary>
public abstract class UIScreen<T> : MonoBehaviour where T : UIScreen<T>
{
    public static T Instance;
    public GameObject m_root;

    protected virtual void Awake()
    {
        Instance = (T)this;
        m_root.SetActive(false);
    }

    protected virtual void OnDestroy()
    {
        Instance = null;
    }

    public virtual void SetShow(bool bValue)
    {
        m_root.SetActive(bValue);
    }
}
