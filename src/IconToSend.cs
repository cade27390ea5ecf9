/*
 * Shows one item as an icon with a quality-colored background and, for stacks above one, the stack
 * count.
 */
using UnityEngine;

public class IconToSend : MonoBehaviour
{
    public UISprite icon;
    public UISprite backcolor;
    public UILabel Num;

    public void setdate(InvGameItem item)
    {
        // Resets all three widgets first, so nothing from an item shown earlier carries over.
        Initialize();

        icon.atlas = item.baseItem.iconAtlas;
        icon.spriteName = item.baseItem.iconName;
        icon.MakePixelPerfect();
        icon.enabled = true;

        backcolor.color = item != null ? item.ItemColor : Color.white;

        if (item != null)
        {
            backcolor.enabled = true;
        }
        else
        {
            backcolor.enabled = false;
        }

        // A stack of one shows no number; only counts of 2 and up are shown.
        if ((item.IsStackable()) && (item.CountOfStack > 1))
        {
            Num.text = item.CountOfStack.ToString();
        }
        else
        {
            Num.text = string.Empty;
        }
    }

    void Initialize()
    {
        icon.enabled = false;
        backcolor.enabled = false;
        Num.text = string.Empty;
    }

}
