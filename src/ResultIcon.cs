using System;
using UnityEngine;

/// <summary>
/// A prize of the lottery result page: its place on the page picks the prize of the current page.
/// </summary>
public class ResultIcon : MonoBehaviour
{
    public UISprite quality;
    public UISprite Icon;
    public UILabel Num;

    public void SetDate()
    {
        GameUIGaQia gaqia = GameUIGaQia.Instance;
        int index = gaqia.CurResultPage * gaqia.result_Icons.Length + Array.IndexOf(gaqia.result_Icons, this);
        bool bShown = index < gaqia.Result_Item.Count;
        quality.enabled = bShown;
        Icon.enabled = bShown;
        Num.text = string.Empty;
        if (!bShown)
        {
            return;
        }
        ItemBase prize = GameConfig.Instance.ItemDatabase.FindItemByID(gaqia.Result_Item[index].Key);
        Icon.atlas = prize.iconAtlas;
        Icon.spriteName = prize.iconName;
        quality.color = Tools.GetColorByQuality(prize.quality);
        Num.text = gaqia.Result_Item[index].Value.ToString();
    }
}
