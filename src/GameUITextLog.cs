using UnityEngine;

/// <summary>
/// The text of the level's screen: the central line tells the player what is happening.
/// </summary>
public class GameUITextLog : MonoBehaviour
{
    public static GameUITextLog Instance;
    public UILabel m_lblMainText;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetMainText(string text)
    {
        m_lblMainText.text = text;
    }

    public void ClearMainText()
    {
        m_lblMainText.text = string.Empty;
    }
}
