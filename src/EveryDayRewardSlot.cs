/*
 * Shows one daily reward slot. Start labels it with its weekday (slot 0 Monday through 6 Sunday,
 * any other slot the extra reward), draws it, and subscribes to MultiplayManager so that an
 * UPDATE_DAYREWARD_SLOT event redraws it. UpdateItem reads the item and state from
 * EveryDayRewardData through slot. It redraws icon and labels only when the item reference
 * changes, and the button only when the state code changes. OnDestroy removes the subscription.
 */
using UnityEngine;

public class EveryDayRewardSlot : MonoBehaviour 
{
	public int				slot;
	public UISprite			icon;
    public UIWidget         background;
    public UILabel          label;
    public UILabel          CountLabel;
    public UILabel          DayLabel;
    public UISprite         iconShade;
    public GameObject       Button;

    protected EveryDayItem					mItem;
    /// <summary>
    /// LoadRewardState's codes and GetState's default never give -1, so the first UpdateItem always
    /// pushes a state to the button.
    /// </summary>
    protected int Buttonstate = -1;

    protected int observedButtonstate
    {
        get
        {
            if (EveryDayRewardData.instance != null)
            {
                return EveryDayRewardData.instance.GetState(slot);
            }
            else
            {
                return -1;
            }
        }
    }


    protected EveryDayItem observedItem 
	{
		get 
		{
            if (EveryDayRewardData.instance != null)
			{
                return EveryDayRewardData.instance.GetItem(slot);
			}
			else 
			{
				return null;
			}
		}
	}
    
    void Start()
    {
        string strday;
        switch(slot)
        {
            case 0:
                // The square-bracket codes are NGUI colour markup around the localized day name.
                strday = "[41b10a]" + GameConfig.GetString("Monday")+"[-]";
                break;

            case 1:
                strday = "[41b10a]" + GameConfig.GetString("Tuesday") + "[-]";
                break;

            case 2:
                strday = "[41b10a]" + GameConfig.GetString("Wednesday") + "[-]";
                break;

            case 3:
                strday = "[41b10a]" + GameConfig.GetString("Thursday") + "[-]";
                break;

            case 4:
                strday = "[41b10a]" + GameConfig.GetString("Friday") + "[-]";
                break;

            case 5:
                strday = "[41b10a]" + GameConfig.GetString("Saturday") + "[-]";
                break;

            case 6:
                strday = "[41b10a]" + GameConfig.GetString("Sunday") + "[-]";
                break;

            default:
                strday = GameConfig.GetString("ExtraReward");
                break;
        }

        DayLabel.text = strday;
        UpdateItem();

        MultiplayManager.Instance.onMPEvent += MPEventFunction;
    }


    /// <summary>
    /// Removes the handler added in Start.
    /// </summary>
    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= MPEventFunction;
    }

    void MPEventFunction(MPEventArgs args)
    {
        if(args.Type == MPETypes.UPDATE_DAYREWARD_SLOT)
        {
            UpdateItem();
        }
    }

	void UpdateItem () 
	{
		EveryDayItem item = observedItem;

		// This is a reference comparison: a reload in EveryDayRewardData creates new items, which
		// forces a full redraw.
		if (mItem != item)
		{
			mItem = item;
			ItemBase data = item != null ? item.item : null;

			if (icon != null)
			{
				if (data == null || data.iconAtlas == null)
				{
					icon.enabled = false;
				}
				else
				{
					icon.atlas = data.iconAtlas;
					icon.spriteName = data.iconName;
					icon.enabled = true;
					icon.MakePixelPerfect();
				}
			}
            if (label != null)
            {
                if (data == null)
                {
                    label.text = string.Empty;
                }
                else if (data.uid != 777777)
                {
                    label.text = data.name;
                }
                else
                {
                    // For the uid 777777 item, the count goes into the name label and CountLabel
                    // stays hidden; other items show a separate count only above 1.
                    label.text = mItem.num.ToString() + data.name;
                }
                label.enabled = true;
            }
            if (CountLabel != null)
            {
                if (data != null && mItem.num > 1 && data.uid != 777777)
                {
                    CountLabel.text = mItem.num.ToString();
                    CountLabel.enabled = true;
                }
                else
                {
                    CountLabel.enabled = false;
                }
            }

            if (background != null)
			{
                // The background takes the item's icon colour and is hidden when there is no item.
                background.color = data != null ? data.iconColor : Color.white;
                if (data != null)
                {
                    background.enabled = true;
                }
                else
                {
                    background.enabled = false;
                }
			}
        }


        int state = observedButtonstate;

        if (Buttonstate != state)
        {
            Buttonstate = state;

            if (Button != null)
            {
                Button.GetComponent<EveryDayRewardButton>().setButtonType(state);
            }

            if (iconShade != null)
            {
                // The shade is hidden on every state change.
                iconShade.gameObject.SetActive(false);
            }
        }
    }
}
