/*
 * Runs the end-of-level sequence once. After m_delayVictoryPlayer seconds, the victory action
 * plays on every shadow player in multiplayer, or on the local hero otherwise. A countdown text
 * updates once per second in the meantime, and the score screen opens m_delayShowPanel seconds
 * after the victory action. Map type 7 skips the sequence.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameEnd : MonoBehaviour
{
    public usePhoton m_Photon;
    private bool m_bEnd;
    private int m_secCount;

    public float m_delayVictoryPlayer = 15f;
    public float m_delayShowPanel = 4f;

    private void Start()
    {
        
    }

    public void OnMsgGameEnd()
    {
        if (m_bEnd)
        {
            return;
        }
        // The flag is set before the map type check, so a skipped sequence is not retried on a
        // later call.
        m_bEnd = true;

        if (Hero.MyHero.GetGameMapType() == 7)
            return;

        Hero.MyHero.SetLevelFinish();
       
        // 胜利动作
        Invoke("VictoryPlayer", m_delayVictoryPlayer);

        // With the default of 15 seconds, the text shows 15 down to 1; the call at zero then
        // clears the text and cancels the repeat.
        m_secCount = (int)m_delayVictoryPlayer;
        this.InvokeRepeating("UpdateShowTime", 0f, 1f);

        // 显示结尾
        Invoke("ShowGameEndPanel", m_delayVictoryPlayer + m_delayShowPanel);

    }

    public void UpdateShowTime()
    {
        if (m_secCount <= 0)
        {
            CancelInvoke("UpdateShowTime");

            GameUITextLog.Instance.ClearMainText();
        }
        else
        {
            GameUITextLog.Instance.SetMainText(string.Format(GameConfig.GetString("STORYGAME_END"), m_secCount));
        }

        m_secCount--;
    }

    public void VictoryPlayer()
    {
        if (Game.Instance.IsMultiPlayer)
        {
            Dictionary<int, ShadowPlayer> players = m_Photon.GetShadowPlayer();
            foreach (ShadowPlayer player in players.Values)
            {
                if (player.m_controller != null)
                {
                    player.m_controller.DoVictory();
                }
            }
        }
        else
        {
            PlayerController myPlayer = Hero.MyHero.heroObj.GetComponent<PlayerController>();
            if (myPlayer)
            {
                myPlayer.DoVictory();
            }
        }
    }

    public void ShowGameEndPanel()
    {
        GameUIHUD.Instance.SetCurStatue(GameUIHUD.E_UISTATUS.E_SCORE);
    }
}
