using UnityEngine;

/// <summary>
/// The help button: a screen sets its topic when it opens, and a click shows that topic's text.
/// </summary>
public class UIHelpButton : MonoBehaviour
{
    private static HelpButtonType s_HelpType;

    /// <summary>
    /// bTeaching tells that the tutorial asks for the topic.
    /// </summary>
    public static void SetTeachingHelp(HelpButtonType type, bool bTeaching)
    {
        s_HelpType = type;
    }

    void OnClick()
    {
        GameUIMessageBox.DoMessageOKBox(GameConfig.GetString(s_HelpType.ToString()), null);
    }
}
