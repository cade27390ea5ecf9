/*
 * Holds NGUI color tags for names and chat channels, and maps each ChannelInfo value to its
 * channel color. A value outside the enum returns an empty string.
 */
using UnityEngine;

public class WG_share_data {

    public const string color_role_name = "[31ddef]";
    public const string color_self_name = "[31ddef]";
    public const string color_gray = "[888888]";

    /// <summary>
    /// ALL and LOCALE share the same white tag, and the role name and self name tags are identical.
    /// </summary>
    public const string color_all = "[ffffff]";
    public const string color_world = "[ce7013]";
    public const string color_team = "[9865f6]";
    public const string color_troops = "[2461fa]";
    public const string color_legion = "[41b10a]";
    public const string color_local = "[ffffff]";
    public const string color_trade = "[d4c912]";
    public const string color_oneself = "[f064a5]";
    public const string color_system = "[ff0000]";

    
    public enum ChannelInfo : byte
    {
        ALL = 0,
        WORLD = 1,
        TEAM = 2,
        TROOPS = 3,
        LEGION = 4,
        LOCALE = 5,
        TRADE = 6,
        ONESELF = 7,
        SYSTEM = 8,
    }


    /// <summary>
    /// For example, TEAM, value 2, returns [9865f6].
    /// </summary>
    public static string GetColorByChannelInfo(WG_share_data.ChannelInfo mInfo)
    {
        switch (mInfo)
        {
            case WG_share_data.ChannelInfo.ALL:
                return color_all;
            case WG_share_data.ChannelInfo.WORLD:
                return color_world;
            case WG_share_data.ChannelInfo.TEAM:
                return color_team;
            case WG_share_data.ChannelInfo.TROOPS:
                return color_troops;
            case WG_share_data.ChannelInfo.LEGION:
                return color_legion;
            case WG_share_data.ChannelInfo.LOCALE:
                return color_local;
            case WG_share_data.ChannelInfo.TRADE:
                return color_trade;
            case WG_share_data.ChannelInfo.ONESELF:
                return color_oneself;
            case WG_share_data.ChannelInfo.SYSTEM:
                return color_system;
	    }
		return string.Empty;
	}
}
