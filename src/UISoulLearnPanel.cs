using UnityEngine;

/// <summary>
/// A soul tab T whose learn button, held down, keeps the learning going and its particles flying.
/// </summary>
public abstract class UISoulLearnPanel<T> : MonoBehaviour where T : UISoulLearnPanel<T>
{
    public static T Instance;
    public GameObject m_root;
    public UICamSoulLearn m_learnEffect;

    void Awake()
    {
        Instance = (T)this;
        m_learnEffect.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public virtual void SetShow(bool bValue)
    {
        m_root.SetActive(bValue);
    }

    public void ButtonStart()
    {
        m_learnEffect.gameObject.SetActive(true);
    }

    public void ButtonStop()
    {
        m_learnEffect.gameObject.SetActive(false);
    }
}
