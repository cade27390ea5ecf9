/*
 * Button for one day's reward slot. setButtonType stores the state and shows one of three sprites
 * with a matching label. Only states 1 and 2 react to clicks, passing the parent slot's number and
 * the state to EveryDayRewardData.OnTouchID.
 */
using UnityEngine;

public class EveryDayRewardButton : MonoBehaviour {
    public UILabel buttonLabel;
    public UISprite whiteButton;
    public UISprite blackButton;
    public UISprite lateButton;
    public int buttonType;
    void Start()
    {

    }
    void OnClick()
    {
        // Needs an EveryDayRewardSlot on the parent transform; the data class tells the two
        // clickable states apart by buttonType.
        if (buttonType == 2 || buttonType == 1)
            EveryDayRewardData.instance.OnTouchID(transform.parent.GetComponent<EveryDayRewardSlot>().slot,buttonType);
    }

    public void setButtonType(int type)
    {
        buttonType = type;
        // States 0 and 3 share the black sprite and differ in label, while 3 and 1 share a label
        // and differ in sprite; any other value is stored but changes no visuals.
        switch (type)
        {
            case 2:
                whiteButton.gameObject.SetActive(false);
                blackButton.gameObject.SetActive(false);
                lateButton.gameObject.SetActive(true);
                buttonLabel.text = GameConfig.GetString("DayRewardPastDue");
                break;
            case 0:
                whiteButton.gameObject.SetActive(false);
                blackButton.gameObject.SetActive(true);
                lateButton.gameObject.SetActive(false);
                buttonLabel.text = GameConfig.GetString("DayRewardHave");
                break;
            case 3:
                whiteButton.gameObject.SetActive(false);
                blackButton.gameObject.SetActive(true);
                lateButton.gameObject.SetActive(false);
                buttonLabel.text = GameConfig.GetString("DayRewardNo");
                break;
            case 1:
                whiteButton.gameObject.SetActive(true);
                blackButton.gameObject.SetActive(false);
                lateButton.gameObject.SetActive(false);
                buttonLabel.text = GameConfig.GetString("DayRewardNo");
                break;
        }
    }
}
