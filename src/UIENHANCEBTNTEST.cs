/// <summary>
/// Button that opens a screen chosen in the inspector. Enhance and fix show their panels, insethole
/// and getreward switch the main menu state, and firstBlood sets the unlock level to 22. Set can
/// also be called directly with any type.
/// </summary>
public class UIENHANCEBTNTEST : UnityEngine.MonoBehaviour {

    public enum type{
        enhance,
        fix,
        insethole,
        getreward ,
		firstBlood
    }
	
    public type mytype=type.enhance;

    void OnClick()
    {
        Set(mytype);
    }

    public void Set(type temp)
    {
        switch (temp)
        {
            case type.enhance:
                UIEnhancePanel.Instance.SetShow(true);
                break;
            case type.fix:
                // The fix, insethole and getreward cases write a Debug.Log message instead of
                // acting when their target instance is absent.
                if (UIFixPanel.Instance != null)
                {
                    UIFixPanel.Instance.SetShow(true);
                }
                else
                {
                    UnityEngine.Debug.Log("UIFixPanel.Instance is null");
                }
                break;
            case type.insethole:
                if (GameUIMainMenu.Instance != null)
                {
                    GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_JEWEL);
                }
                else
                {
                    UnityEngine.Debug.Log("GameUIMainMenu.Instance is null");
                }
                break;
            case type.getreward:
                if (GameUIMainMenu.Instance != null)
                {
                    GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_GETREWARD);
                }
                else
                {
                    UnityEngine.Debug.Log("GameUIMainMenu.Instance is null");
                }
                break;
			case type.firstBlood:
				UnLock_Datas.SetUnLockLV(22);
				break;
			default:
                break;
        }
    }

}
