using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kite skill tab: the check marks of its list.
/// </summary>
public class KiteSysControl : MonoBehaviour
{
    public static KiteSysControl Instance;
    public List<UISprite> KiteSkillcheck = new List<UISprite>();

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void DisableCheck()
    {
        foreach (UISprite check in KiteSkillcheck)
        {
            check.enabled = false;
        }
    }
}
