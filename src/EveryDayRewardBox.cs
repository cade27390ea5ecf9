/*
 * Hosts the daily reward panel's message dialog. setDialogType picks the label text and buttons
 * for one of six cases and opens the dialog; only case 2, asking for the replacement money, offers
 * OK and Return, while the rest show Cancel. Start shows a warm prompt once per hero name recorded
 * in PlayerPrefs, otherwise may hide the activity panel's flags, then loads today's id. The dialog
 * is hidden on every enable.
 */
using UnityEngine;

public class EveryDayRewardBox : MonoBehaviour {
    public UnityEngine.GameObject EveryDayRewardPanel;
    public UnityEngine.GameObject buttonOK;
    public UnityEngine.GameObject buttonCancel;
    public UnityEngine.GameObject buttonReturn;
    public UILabel label;
    public UnityEngine.GameObject dialog;
    static EveryDayRewardBox mInstance = null;
    public static EveryDayRewardBox instance { get { return mInstance; } }
    /// <summary>
    /// A type outside 0 to 5 leaves buttons and text unchanged but still opens the dialog. Case 0
    /// accepts a null item and then shows an empty name.
    /// </summary>
    public void setDialogType(int type, EveryDayItem item)
    {
        switch (type)
        {
            case 0:
                buttonCancel.SetActive(true);
                buttonOK.SetActive(false);
                buttonReturn.SetActive(false);
                label.text = string.Format(GameConfig.GetString("DayRewardGetGoodsTip"), item == null ? string.Empty : item.item.name);
                break;
            case 2:
                buttonCancel.SetActive(false);
                buttonOK.SetActive(true);
                buttonReturn.SetActive(true);
                label.text = string.Format(GameConfig.GetString("DayRewardNeedMoney"), EveryDayRewardData.instance.ReplacementMoney);
                break;
            case 1:
                buttonCancel.SetActive(true);
                buttonOK.SetActive(false);
                buttonReturn.SetActive(false);
                label.text = GameConfig.GetString("DIALOG_BAGISFULL");
                break;
            case 3:
                buttonCancel.SetActive(true);
                buttonOK.SetActive(false);
                buttonReturn.SetActive(false);
                label.text = GameConfig.GetString("DayRewardSevenTip");
                break;
            case 4:
                buttonCancel.SetActive(true);
                buttonOK.SetActive(false);
                buttonReturn.SetActive(false);
                label.text = GameConfig.GetString("DayRewardFail");
                break;
            case 5:
                buttonCancel.SetActive(true);
                buttonOK.SetActive(false);
                buttonReturn.SetActive(false);
                label.text = GameConfig.GetString("NOT_ENOUGH_DIAMONDS");
                break;
        }
        dialog.SetActive(true);
    }
    void Awake()
    {
        mInstance = this;
    }

    void Start()
    {
        string HeroName = string.Empty;
        if(Hero.MyHero != null)
        {
            HeroName = Hero.MyHero.HeroName;
        }

        // Keying on the hero name makes the prompt appear once per hero on the device; with no
        // hero the key is the suffix alone.
        HeroName += "SAV_WARMPROMPT";

        int IsShowedWarmPrompt = PlayerPrefs.GetInt(HeroName,0);

        if(IsShowedWarmPrompt==0)
        {
            UIActivityPanel.instance.SetShowWarmPrompt();

            PlayerPrefs.SetInt(HeroName,1);
            // Save writes the flag to disk now instead of at a normal exit.
            PlayerPrefs.Save();
        }
        else
        {
            // The flags are hidden only when there is no exp to show and the reward box flag is
            // off.
            if(EveryDayRewardData.instance.IsShowExp<=0 && !EveryDayRewardData.instance.isShowRewardBoxFlag)
            {
                UIActivityPanel.instance.SetShowFlag(false,false);
            }
        }

       

        EveryDayRewardData.instance.LoadTodayID();
        dialog.SetActive(false);
    }

    void OnEnable()
    { dialog.SetActive(false); }
}
