/*
 * Holds the identify detail label and, on refreshTip, switches the enhance panel to its identify
 * status.
 */
using UnityEngine;

public class IdentifyTip : MonoBehaviour 
{
    public static IdentifyTip mInstance;

    public static IdentifyTip Instace { get { return mInstance; } }
    void Awake()
    {
        mInstance = this;
    }

    public UILabel Identify_detail;

    public void refreshTip()
    {
        UIEnhancePanel.Instance.SetStatus(UIEnhancePanel.UIEnhance_Status.Identify);
    }

   
 

}
