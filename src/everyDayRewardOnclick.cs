/*
 * Handles the daily reward dialog's buttons. Ok claims the reward from the last
 * EveryDayRewardData.OnTouchID if the hero's VipGold covers ReplacementMoney, and otherwise
 * switches to dialog 5. Cancel and AllClose both hide the dialog.
 */
using UnityEngine;

public class everyDayRewardOnclick : MonoBehaviour
{
    public DialogType type;

	void Start () 
    {
	
	}

    public enum DialogType
    {
        Ok = 0,
        Cancel,
        AllClose,
    }
    void OnClick()
    {
        switch(type)
        {
            case DialogType.Ok:

                if (Hero.MyHero.VipGold < EveryDayRewardData.instance.ReplacementMoney)
                {
                    EveryDayRewardBox.instance.setDialogType(5, null);
                }
                else
                {
                    // No slot is passed, so the slot stored by the last OnTouchID is claimed; the
                    // dialog stays open.
                    EveryDayRewardData.instance.SendCmdReward();
                }

                break;

            case DialogType.Cancel:
                EveryDayRewardBox.instance.dialog.SetActive(false);
                break;

            case DialogType.AllClose:
                EveryDayRewardBox.instance.dialog.SetActive(false);
                break;
        }
    }
}
