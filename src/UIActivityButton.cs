/*
 * One MonoBehaviour serves many activity-panel buttons. The inspector-set buttonType picks the
 * branch OnClick runs. Most branches switch tabs through UIActivityPanel.instance.ClickTabBtn or
 * toggle its child panels. The rest start a flow: the first-top-up reward dialog and claim,
 * payment, the exchange code, offline experience and the daily-activeness reward. Any check that
 * fails shows a message box and sends nothing to the server.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIActivityButton : MonoBehaviour
{
    /// <summary>
    /// Unity stores an enum field as its integer value, so inserting or reordering members shifts
    /// the action of every button already set in the inspector.
    /// </summary>
    public enum UIActivityButtonType
    {
        EveryDayReward,             //每日奖励
        FirstConsumption,           //首冲礼包
        CloseRewardDialog,          //关闭对话框
        OpenRewardDialog,           //开启对话框
        GetReward,                  //获取奖励
        Pay,                        //充值按钮
        Exchage,                    //兑换按钮
        ExchagePanelOpen,           //兑换界面打开
        WarmPrompt,                 //温馨提示
        CumulativeRecharge,         //累积充值
        OfflineBtn,                 //离线点击按钮
        DayActiveness,              //日常活跃活动按钮
        closeDayActiveness,         //关闭日常活动界面按钮
        GetDayActivenessItem,       //领取奖励
        closeRewardDetailPanel,     //关闭奖励放大面板
        Actions,                    //活动界面
        TimingGift,                 //定时礼包
        LotteryScore,                 //积分抽奖
    }

    public UIActivityButtonType buttonType;
    public UISprite background;
    public UISprite backgroundLine;
    public UILabel lable;

    Color backgroundColor;
    Color backgroundLineColor;
    Color lableColor;

    bool check_disable = false;
	
	void Start ()
    {
	}

    /// <summary>
    /// NGUI delivers this as a message by name to the clicked object's components, so the method
    /// name must stay OnClick.
    /// </summary>
    void OnClick()
    {
        switch (buttonType)
        {
            //Group tab button
            case UIActivityButtonType.CumulativeRecharge:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_CumulativeRecharge);
                break;
            // Hides the three content panels directly instead of going through ClickTabBtn;
            // OfflineBtn and the two day-activeness cases start the same way.
            case UIActivityButtonType.EveryDayReward:
                UIActivityPanel.instance.FirstConsumption.SetActive(false);
                UIActivityPanel.instance.ActivePanel.SetActive(false);
                UIActivityPanel.instance.WarmPromptPanel.SetActive(false);
                break;
            case UIActivityButtonType.FirstConsumption:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_FirstConsumption);

                break;
            case UIActivityButtonType.CloseRewardDialog:
                FirstConsumptionBox.instance.SetDialog(false, FirstConsumptionType.rewardList);
                break;
            case UIActivityButtonType.OpenRewardDialog:
                // The reward list opens in every state except the one where the award is already
                // collected (REWARD_STATUS_GOT_AWARD).
                if (FirstConsumptionData.instance.GetRewardButtonStatus != (int)APPSERVER_OP_CODE.REWARD_STATUS_GOT_AWARD)
                {
                    FirstConsumptionBox.instance.SetDialog(true, FirstConsumptionType.rewardList);
                }
                break;
            case UIActivityButtonType.GetReward:
                // A claim is only possible in REWARD_STATUS_CAN_GET_AWARD. When IsEmpty returns
                // true, the packFull dialog is shown in place of the claim request.
                if(FirstConsumptionData.instance.GetRewardButtonStatus == (int)APPSERVER_OP_CODE.REWARD_STATUS_CAN_GET_AWARD)
                {
                    if(FirstConsumptionData.instance.IsEmpty())
                        FirstConsumptionBox.instance.SetDialog(true, FirstConsumptionType.packFull);
                    else
                        FirstConsumptionData.instance.SendCmdReward(AWARD_OP_CODE.OP_CLIENT_REQUIRE_PREPAID_AWARD);
                }
                break;
            case UIActivityButtonType.Pay:
                AppServerController.Instance.Pay();
                break;
            case UIActivityButtonType.Exchage:
                // A full backpack stops the exchange before the code is even read.
                if (Hero.MyHero.HeroBackpack.IsFull())
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("DIALOG_BAGISFULL"), null);
                    return;
                }
                int ActNum = 0;

                //中奖数据CD key   复制输入
                string str = UIActivityPanel.instance.ActNumInput.text;
                // Empty input returns without a message, while text that is not a whole number
                // shows the invalid-code box.
                if (str.Length > 0)
                {
                    if (!int.TryParse(str, out ActNum))
                    {
                        GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("LBL_ACTNUMINVALID"), null);
                        return;
                    }
                }
                else
                    return;
    
                // Only 1000000 to 99999999 passes, so positive codes of seven or eight digits. For
                // example, "999999" and "-5" are rejected, and "1000000" is accepted.
                if (ActNum > 99999999 || ActNum <= 999999)
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("LBL_ACTNUMINVALID"), null);
                    return;

                }


                // The accepted code is stored on the panel before the request goes out.
                UIActivityPanel.instance.ActiveNum = ActNum;

                send_activeNum(ActNum);
                break;
            case UIActivityButtonType.ExchagePanelOpen:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_ExchagePanel);
                break;
            case UIActivityButtonType.WarmPrompt:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_WarmPrompt);
                break;
            case UIActivityButtonType.OfflineBtn:
                UIActivityPanel.instance.FirstConsumption.SetActive(false);
                UIActivityPanel.instance.ActivePanel.SetActive(false);
                UIActivityPanel.instance.WarmPromptPanel.SetActive(false);
                // OffLineExp.Refresh runs only after the other panels are hidden.
                OffLineExp.Refresh();
                break;
            case UIActivityButtonType.DayActiveness:
                UIActivityPanel.instance.FirstConsumption.SetActive(false);
                UIActivityPanel.instance.ActivePanel.SetActive(false);
                UIActivityPanel.instance.WarmPromptPanel.SetActive(false);
                // Background is hidden here and shown again by closeDayActiveness, so the two
                // cases must stay paired.
                UIActivityPanel.instance.Background.SetActive(false);
                DayEventManager.Instance.RefreshMissionGrids();
                break;
            case UIActivityButtonType.closeDayActiveness:
                UIActivityPanel.instance.FirstConsumption.SetActive(false);
                UIActivityPanel.instance.ActivePanel.SetActive(false);
                UIActivityPanel.instance.WarmPromptPanel.SetActive(false);
                UIActivityPanel.instance.Background.SetActive(true);
                break;
            case UIActivityButtonType.GetDayActivenessItem:
                // The claim needs at least one empty backpack position; otherwise the
                // BACKPACK_FULL box is shown.
                if (Hero.MyHero.HeroBackpack.GetCountOfEmptyPosition() == 0)
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("BACKPACK_FULL"), null);
                    return;
                }

                if (Hero.MyHero.HeroBackpack.GetCountOfEmptyPosition() < 1)
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("BACKPACK_FULL"), null);
                    return;

                }

                // A negative award_Result shows the busy message and no request is sent.
                if (DayEventManager_date.award_Result < 0)
                {
                    GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("DayActive_Sysbusy"), null);

                    return;
                }

                // The same object must also carry a GetReward_Button; its m_index chooses which
                // day-event award is requested.
                Game.Instance.RequestDayEventAward((int)base.GetComponent<GetReward_Button>().m_index);
                break; 
            case UIActivityButtonType.closeRewardDetailPanel:
                DayEventManager.Instance.RewardPanel.SetActive(false);
                break;
            case UIActivityButtonType.Actions:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_Actions);
                break; 
            case UIActivityButtonType.TimingGift:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_TimingGift);
                break;
            case UIActivityButtonType.LotteryScore:
                UIActivityPanel.instance.ClickTabBtn(E_TabPanal.ETP_LotteryScore);
                break;

        }

    }

    /// <summary>
    /// Packs the code under byte key 108 and sends it with Game.OP_ACTIVITY.
    /// </summary>
    private void send_activeNum(int num)
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add((byte)108, num);
        Game.Instance.SendToServer(Game.OP_ACTIVITY, data, true);
    }
}
