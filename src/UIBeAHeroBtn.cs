/// <summary>
/// Click handler for one button on that panel. The type chosen in the inspector decides what the
/// click does: switch the main menu to the enhance, blacksmith or jewel screen, or hide the panel
/// root through UIBeAHero.Instance.
/// </summary>
public class UIBeAHeroBtn : UnityEngine.MonoBehaviour
{
    public enum ToBeAHero
    {
        Quit,
        enhance,
        fixpanel,
        inset,
    }

    public ToBeAHero type = ToBeAHero.Quit;

    void OnClick()
    {
        switch (type)
        {
            case ToBeAHero.enhance:
                GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_ENHANCE);
                break;
            case ToBeAHero.fixpanel:
                GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_BLACKSMITH);
                // The teaching guide is optional, so its blacksmith step is advanced only when an
                // instance exists.
                if (UITeachingMain.instance != null)
                {
                    UITeachingMain.instance.On_Btn_Blacksmith_Click();
                }
                break;
            case ToBeAHero.inset:
                GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_JEWEL);
                break;
            case ToBeAHero.Quit:
                // Quit relies on UIBeAHero.Awake having already set the static instance; the whole
                // panel root is hidden before any running help is stopped.
                UIBeAHero.Instance.UIRoot.SetActive(false);
                if (UITeachingMain.instance != null)
                {
                    UITeachingMain.instance.StopHelp();
                }
                break;
            default:
                break;
        }
    }
}
