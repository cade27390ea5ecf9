/*
 * Holds the wash detail label and exposes this component through a static instance set in Awake.
 */
using UnityEngine;
/// <summary>
/// 右上角提示
/// </summary>
public class WashTip : MonoBehaviour
{
    public static WashTip mInstance;

    public static WashTip Instace
    {
        get
        {
            return mInstance;
        }
    }

    public UILabel Wash_detail;

    void Awake()
    {
        mInstance = this;
    }

    public void refreshTip(InvGameItem item)
    {
    }

}
