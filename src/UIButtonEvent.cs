/*
 * Wraps an NGUI button so it can be greyed out and blocked. Awake saves the sprite and label
 * colors, SetDisable swaps them for disableColor or restores them, and OnClick forwards to
 * subscribers only while the button is enabled.
 */
using UnityEngine;

public class UIButtonEvent : MonoBehaviour
{
    private bool m_bDisable = false;
    private Color m_oldColor;
    private Color m_oldTextColor;
    public Color disableColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);

    public delegate void OnClickHandler();
    public event OnClickHandler onClickHandler = null;

    public UISprite m_background;
    public UILabel m_lblText;

    void Awake()
    {
        // Colors are captured here, before any SetDisable call, so re-enabling can restore them;
        // both widgets are optional.
        if (m_background)
        {
            m_oldColor = m_background.color;
        }

        if (m_lblText)
        {
            m_oldTextColor = m_lblText.color;
        }

        m_bDisable = false;
    }

    public void SetDisable(bool bValue)
    {
        if (m_background)
        {
            m_background.color = (bValue) ? (disableColor) : (m_oldColor);
        }

        if (m_lblText)
        {
            m_lblText.color = (bValue) ? (disableColor) : (m_oldTextColor);
        }

        m_bDisable = bValue;
    }

    public void OnClick()
    {
        if (m_bDisable) return;

        if (onClickHandler != null)
            onClickHandler();
    }
}
