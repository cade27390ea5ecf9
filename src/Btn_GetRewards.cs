/*
 * Maps a click to either leaving the reward panel for the game-start menu state or confirming the
 * reward with the panel's current button status.
 */
using UnityEngine;

public class Btn_GetRewards : MonoBehaviour
{
    public enum GetRewards
    {
        Quit,
        GetReward,
    }

    public GetRewards CurStatus;

    void OnClick()
    {
        SetStatus(CurStatus);
    }

    void SetStatus(GetRewards hehe)
    {
        switch (hehe)
        {
            case GetRewards.Quit:
                GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_GAMESTART);
                break;           
            case GetRewards.GetReward:
                GameGetRewardPanel.Instance.GetComfirm(GameGetRewardPanel.Instance.Btn_Status);
                break;
        }
    }

}
