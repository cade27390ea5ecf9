/// <summary>
/// Singleton holder for a panel root: Awake publishes the instance so buttons can reach it, and
/// Start hides the root.
/// </summary>
public class UIBeAHero : UnityEngine.MonoBehaviour
{
    public static UIBeAHero mInstance;
    public UnityEngine.GameObject UIRoot;

    public static UIBeAHero Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }
    void Start()
    {
        UIRoot.SetActive(false);
    }
}
