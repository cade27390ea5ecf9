using UnityEngine;

/// <summary>
/// The side bar of the character screens: it marks the screen that is open.
/// </summary>
public class GameUIChooseIcon : MonoBehaviour
{
    public static GameUIChooseIcon instance;
    public UILabel m_lblChosen;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void setChooseIconType(GameUIChooseIconType type)
    {
        m_lblChosen.text = GameConfig.GetString(type.ToString());
    }
}
