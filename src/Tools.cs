/*
 * Static helpers that map game values to colors and names: item quality to a Color or an NGUI
 * color tag, role style to a ladder icon name, and army difficulty to a color tag. They also wrap
 * friend names in a color and tint a guangq particle child. Unknown values fall back to white for
 * quality and to an empty string for role and difficulty.
 */
using System;
using UnityEngine;
using common;
using GameEngine.Logic;
using scene;

static class Tools
{
	public static Color GetColorByQuality(int quality)
	{
		// Each hex value is RGBA; for example, 0x3966a6ff is red 57, green 102, blue 166 at full
		// alpha.
		Color mColor = Color.white;
		switch ((common.EQuality)quality)
		{
            case EQuality.EQ_White:
                mColor = NGUIMath.HexToColor((uint)0xffffffff);//255,255,255-4微白
                break;
            case EQuality.EQ_Blue:
                mColor = NGUIMath.HexToColor((uint)0x3966a6ff);// TColor::BLUE;//57 102 166-5好蓝
                break;
            case EQuality.EQ_Yellow:
                mColor = NGUIMath.HexToColor((uint)0xebcd59ff);//TColor::YELLOW;//235 205 89-3橙黄
                break;
            case EQuality.EQ_Violet:
                mColor = NGUIMath.HexToColor((uint)0x6e1086ff);//TColor::VIOLET;//110 16 134-1紫
                break;
            case EQuality.EQ_Orange:
                mColor = NGUIMath.HexToColor((uint)0xae663eff);//TColor::ORANGE;//174 102 62-2橙
                break;
            case EQuality.EQ_Green:
                mColor = NGUIMath.HexToColor((uint)0x0ac80aff);//TColor::GREEN;//10 200 10-6绿
                break;

		}

		return mColor;
	}

    public static string GetColorReturnString(int quality)
    {
        // These tags hold the same RGB values as GetColorByQuality, without alpha; NGUI applies a
        // tag to the text that follows it.
        string mColor = "[ffffff]";
        switch ((common.EQuality)quality)
        {
            case EQuality.EQ_White:
                mColor = "[ffffff]";
                break;
            case EQuality.EQ_Blue:
                mColor = "[3966a6]";
                break;
            case EQuality.EQ_Yellow:
                mColor = "[ebcd59]";
                break;
            case EQuality.EQ_Violet:
                mColor = "[6e1086]";
                break;
            case EQuality.EQ_Orange:
                mColor = "[ae663e]";
                break;
            case EQuality.EQ_Green:
                mColor = "[0ac80a]";
                break;

        }
        return mColor;
    }

	public static string GetFriendColorName(string name)
	{
		// The closing [-] restores the previous color, so text after the name is not tinted.
		return "[31ddef]【" + name + "】[-]";
	}
	
	public static string GetRoleImgNameByStyle(int mStyle)
	{
		switch(mStyle){
		case (int)ClientInfo.WARRIOR:
			return "ladder-warrior-icon";
		case (int)ClientInfo.MAGE:
			return "ladder-mage-icon";
		case (int)ClientInfo.RANGER:
			return "ladder-ranger-icon";
		case (int)ClientInfo.MONK:
			return "ladder-monk-icon";
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Any style other than the four listed returns an empty string, which adds no color tag.
	/// </summary>
	public static string GetColorByDifficulty(int mStyle)
	{
		switch (mStyle) {
		case (int)ARMY_DIFFICULTY.HARD:
			return "[00FF00]";
		case (int)ARMY_DIFFICULTY.HELL:
			return "[FF5A00]";
		case (int)ARMY_DIFFICULTY.NIGHTMARE:
			return "[FF00FF]";
		case (int)ARMY_DIFFICULTY.INFENO:
			return "[FF0000]";
		}
		return string.Empty;
	}

    /// <summary>
    /// Only direct children are checked, and the loop stops at the first name starting with guangq
    /// even when that child has no ParticleSystem.
    /// </summary>
    public static void SetGuangqColor(Color cl,GameObject obj)
    {
        int num = obj.transform.GetChildCount();
        for (int i = 0; i < num; i++)
        {
            Transform tr = obj.transform.GetChild(i);
            if (tr.name.StartsWith("guangq"))
            { 
                ParticleSystem  ps = tr.GetComponent<ParticleSystem>();
                if (ps != null)
                {
                    ps.startColor = cl;
                }
                break;
            }
        }
        
    }
}
