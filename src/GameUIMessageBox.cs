using UnityEngine;

/// <summary>
/// The modal box: a text with yes and no buttons, an OK-only notice, or a prompt with an input
/// line. The handler gets the player's answer; either button closes the box.
/// </summary>
public class GameUIMessageBox : MonoBehaviour
{
    public delegate bool MsgBoxResultHandler(bool bYes);
    public delegate bool InputBoxResultHandler(bool bYes, string content);

    private static GameUIMessageBox mInstance;
    public static GameUIMessageBox Instance
    {
        get { return mInstance; }
    }

    public GameObject m_root;
    public UILabel m_lblText;
    public UIInput m_input;
    public UIButtonEvent m_btnYes;
    public UIButtonEvent m_btnNo;

    private MsgBoxResultHandler mHandler;
    private InputBoxResultHandler mInputHandler;
    private int mShowCount = 0;

    void Awake()
    {
        mInstance = this;
        m_btnYes.onClickHandler += OnClickYes;
        m_btnNo.onClickHandler += OnClickNo;
        m_input.validator = OnValidateInput;
        m_root.SetActive(false);
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    /// <summary>
    /// The game's callers all pass false as the flag.
    /// </summary>
    public static void DoMessageBox(string text, MsgBoxResultHandler handler, bool flag = false)
    {
        mInstance.Show(text, handler, null, GameConfig.GetString("UICONFIRM"), true, false);
    }

    public static void DoMessageOKBox(string text, MsgBoxResultHandler handler)
    {
        mInstance.Show(text, handler, null, GameConfig.GetString("UICONFIRM"), false, false);
    }

    /// <summary>
    /// A prompt prefilled with defaultText; type picks the characters it takes, and a positive
    /// nMaxChars limits its length.
    /// </summary>
    public static void DoInputBox(string title, InputBoxResultHandler handler, string okLabel, string defaultText, INPUT_TYPE type, int nMaxChars = 0)
    {
        InputState.instance.setInputType(type);
        mInstance.m_input.maxChars = nMaxChars;
        mInstance.m_input.text = defaultText;
        mInstance.Show(title, null, handler, okLabel, true, true);
    }

    /// <summary>
    /// A positive nShort says how many coins are missing.
    /// </summary>
    public void DoNotEnoughMoneyBox(int nShort = 0)
    {
        DoMessageOKBox(nShort > 0 ? string.Format(GameConfig.GetString("NOT_ENOUGH_GOLD_BY"), nShort) : GameConfig.GetString("NOT_ENOUGH_GOLD"), null);
    }

    /// <summary>
    /// A box without buttons while the server is asked; HideWaitingBox takes it away.
    /// </summary>
    public static void ShowWaitingBox(string text)
    {
        mInstance.Show(text, null, null, string.Empty, false, false);
        mInstance.m_btnYes.gameObject.SetActive(false);
    }

    public static void HideWaitingBox()
    {
        mInstance.m_root.SetActive(false);
    }

    public void DoNotEnoughVipGold()
    {
        DoMessageOKBox(GameConfig.GetString("NOT_ENOUGH_DIAMONDS"), null);
    }

    private void Show(string text, MsgBoxResultHandler handler, InputBoxResultHandler inputHandler, string okLabel, bool bShowNo, bool bShowInput)
    {
        mHandler = handler;
        mInputHandler = inputHandler;
        mShowCount++;
        m_lblText.text = text;
        m_root.SetActive(true);
        m_btnYes.m_lblText.text = okLabel;
        m_btnNo.m_lblText.text = GameConfig.GetString("UICANCEL");
        m_btnYes.gameObject.SetActive(true);
        m_btnNo.gameObject.SetActive(bShowNo);
        m_input.gameObject.SetActive(bShowInput);
    }

    /// <summary>
    /// A handler that opens another box keeps that one on screen.
    /// </summary>
    private void OnAnswer(bool bYes)
    {
        int nShown = mShowCount;
        if (mInputHandler != null)
        {
            mInputHandler(bYes, m_input.text);
        }
        else if (mHandler != null)
        {
            mHandler(bYes);
        }
        if (nShown == mShowCount)
        {
            m_root.SetActive(false);
        }
    }

    private void OnClickYes()
    {
        OnAnswer(true);
    }

    private void OnClickNo()
    {
        OnAnswer(false);
    }

    private char OnValidateInput(string text, char ch)
    {
        return InputState.instance.IsGetChar(ch.ToString()) ? ch : (char)0;
    }
}
