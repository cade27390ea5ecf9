/*
 * Switches the repair panel to a mode when one of its tab buttons is clicked. Before each switch
 * the selected item is cleared. The fix and dismantle tabs also advance a help flow when it stands
 * at a set step, and quitting stops any running teaching help.
 */
using UnityEngine;

public class Btn_Fixpanel : MonoBehaviour
{
    public enum Btn_fix 
    {
        fix,
        dispart,
        combine,
        Qupdate,
        Lupdate,
        Quit,
    }

    public Btn_fix Btn_FixType;

    void OnClick()
    {
        Btn_Control(Btn_FixType);
    }

    public void Btn_Control(Btn_fix type)
    {
        // Clearing kItem first means no mode starts with an item from the previous one.
        UIFixPanel.Instance.kItem = null;      
        switch (type)
        {
            case Btn_fix.fix:
                // Only help flow 9 at step 2 advances here, and flow 10 at step 2 for dismantle.
                if (HelpFlowConfig.CurrentHelpFlowID == 9 && HelpFlowConfig.CurrentSequenceNumber == 2)
                {
                    UnLock_Datas.Instance.ShowHelpFlow();
                }
                UIFixPanel.Instance.SetStatus(UIFixPanel.UIFix_Status.fix);
                break;
            case Btn_fix.dispart:
                if (HelpFlowConfig.CurrentHelpFlowID == 10 && HelpFlowConfig.CurrentSequenceNumber == 2)
                {
                    UnLock_Datas.Instance.ShowHelpFlow();
                }
                UIFixPanel.Instance.SetStatus(UIFixPanel.UIFix_Status.dispart);
                break;
            case Btn_fix.combine:
                UIFixPanel.Instance.SetStatus(UIFixPanel.UIFix_Status.combine);
                break;
            case Btn_fix.Qupdate:
                UIFixPanel.Instance.SetStatus(UIFixPanel.UIFix_Status.Qupdate);
                break;
            case Btn_fix.Lupdate:
                UIFixPanel.Instance.SetStatus(UIFixPanel.UIFix_Status.Lupdate);
                break;
            case Btn_fix.Quit:
                UIFixPanel.Instance.SetStatus(UIFixPanel.UIFix_Status.Quit);

                if (UITeachingMain.instance != null)
                    UITeachingMain.instance.StopHelp();
                break;
        }
    }
}
