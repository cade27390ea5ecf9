using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One line of the lottery history, the newest first: who won and the prize's icon.
/// </summary>
public class HistoyScoreIcon : MonoBehaviour
{
    public UILabel m_name;
    public UISprite m_icon;

    public void RefreshIcon()
    {
        List<KeyValuePair<string, int>> history = GameUIGaQia.Instance.HistoryIcons;
        int index = history.Count - 1 - Array.IndexOf(GameUIGaQia.Instance.history_Icon, this);
        m_icon.enabled = index >= 0;
        if (index < 0)
        {
            m_name.text = string.Empty;
            return;
        }
        ItemBase prize = GameConfig.Instance.ItemDatabase.FindItemByID(history[index].Value);
        m_name.text = history[index].Key;
        m_icon.atlas = prize.iconAtlas;
        m_icon.spriteName = prize.iconName;
    }
}
