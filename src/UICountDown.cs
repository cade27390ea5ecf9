/// <summary>
/// 倒计时
/// </summary>
public class UICountDown : UnityEngine.MonoBehaviour
{
    private static UICountDown mInstance;
    public UnityEngine.GameObject UIRoot;
    public UILabel m_ShowText;
    /// <summary>
    /// Length of the countdown in seconds; zero or less means no countdown is running.
    /// </summary>
    private int m_CountDownSecond;
    /// <summary>
    /// Time.time when the countdown was started, used as the base for elapsed time.
    /// </summary>
    private float m_ShowTime;
    public static UICountDown Instance
    {
        get { return mInstance; }
    }
    void Start()
    {
        UIRoot.SetActive(false);               
    }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void Update()
    {
        if(m_CountDownSecond>0)
        {
            // Remaining seconds are recomputed each frame from elapsed time: e.g. 125 seconds
            // started 10.4 s ago gives 125 - 10 = 115, shown as 1 minute and 55 seconds.
            int ShowSecond = m_CountDownSecond - (int)( UnityEngine.Time.time - m_ShowTime );
            int ShowMinute = ShowSecond / 60;
            int ShowRemainingSecond = ShowSecond % 60;
            m_ShowText.text = string.Format( GameConfig.GetString("FORMAT_COUNTDOWN"), ShowMinute, ShowRemainingSecond);
        }
    }

    public void SetCountDown( int nSecond )
    {
        // A positive value starts or restarts the countdown and shows the root; zero or a negative
        // value hides it and stops Update from writing text.
        if (nSecond > 0)
        {
            UIRoot.SetActive(true);
            m_CountDownSecond = nSecond;
            m_ShowTime = UnityEngine.Time.time;
        }
        else
        {
            m_CountDownSecond = nSecond;
            UIRoot.SetActive(false);
        }
    }
    
}
