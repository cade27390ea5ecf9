/*
 * Acts as the central switch for main menu screens: one instance per scene is exposed through
 * Instance, and SetCurStatue stores the requested E_UISTATUS, hides the mutually exclusive panels
 * through MustClosePanel, tells the teaching guide about the change, then opens the panel or
 * panels for the new status. The closing step reads mCurStatus to decide whether the equipment
 * root stays visible, so the status must be stored before closing. Panels are reached through
 * their own static singletons, most of them without null checks, so those objects must already
 * exist in the scene whenever a status is set.
 */
using UnityEngine;
using System;

public class GameUIMainMenu : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and again in Start, cleared in OnDestroy; nothing creates it lazily, so
    /// Instance is null until this component has awakened.
    /// </summary>
    private static GameUIMainMenu mInstance;
    /// <summary>
    /// Values are the switch keys in SetCurStatue and the list MustClosePanel checks. Members from
    /// E_PVPMAIN on take implicit values counting up from 27, so E_PVPMAIN is 28 and E_KAKAO is 39;
    /// inserting a member in the middle changes the number of every member after it.
    /// </summary>
    public enum E_UISTATUS
    {
        //---------
        // 游戏开始界面
        //---------
        E_GAMESTART = 0,
        //---------
        // 进入剧情模式界面
        //---------
        E_STORYMODE = 1,
        //---------
        // 装备界面
        //---------
        E_EQUIPMENT = 2,
        //---------
        // 在线商城页面
        //---------
        E_ONLINESHOP = 3,
        //---------
        // 天赋树
        //---------
        E_TALENT = 4,
        //---------
        // 技能页面
        //---------
        E_SKILL = 5,
        //---------
        // 选关页面
        //---------
        E_LEVELSELECTOR = 6,
        //---------
        // 铁匠页面
        //---------
        E_BLACKSMITH = 7,
        //---------
        // 任务页面
        //---------
        E_TASK = 8,
        //---------
        // 拍卖页面
        //---------
        E_AUCTION = 9,
        //---------
        // 好友页面
        //---------
        E_FRIEND = 10,
        // ------
        // 公共场景
        // ------
        E_PUBLICZONE = 11,
        //--------
        // NPC对话
        //--------
        E_NPCDIALOG = 12,
        //--------
        // 设置
        //--------
        E_SETTINGS = 13,
        //--------
        // 天梯
        //--------
        E_LADDER = 14,
        //--------
        // 暂停
        //--------
        E_PAUSE = 15,
        //--------
        // 地图
        //--------
        E_BIGMAP = 16,
		//--------
		// 公会
		//--------
		E_SHOW_GUILD = 17,
		//--------
		// 日常任务
		//--------
		E_TASK_DAILY = 18,
		//------
		// 强化
		//------
		E_ENHANCE = 19,
		//------
		// 宝石
		//------
		E_JEWEL = 20,
		//------
		// 新NPC任务
		//-------
		E_NPCTRACK = 21,
		//-------
		// 公会副本
		//-------
		E_GUILDCOPY = 22,
		//-------
		// 公会副本等待界面
		//-------
		E_GUILDWAIT = 23,
		//-------
		// 领取奖励
		//-------
		E_GETREWARD = 24,
		//------
		// 仓库
		//------
		E_WAREHOUSE = 25,
		//------
		// VIP
		//------
		E_SHOWVIP = 26,
		//-------
		// 兑换
		//-------
		E_EXCHANGE = 27,
		//-------
		// PK主面板
		//--------
		E_PVPMAIN,
		//-------
		// PK房间界面
		//--------
		E_PVPINROOM,
		//-------
		// 英雄
		//-------
		E_BEAHERO,
		//-------
        // 生存副本
        //-------
        E_SURVIVAL,
        //-------
        // 挖矿关卡
        //-------
        E_GAQIA,
        //-------
        // 混战
        //-------
        E_MELEE,
		//-------
		// 伙伴
		//-------
		E_ROLESOUL,
		//-------
		// 风筝系统
		//-------
		E_KITE,
		//-------
		// 魂石
		//-------
		E_BOMBSOUL,
        //-------
        // 物品
        //-------
        E_GOODSITEM,
        //-------
        // 领取福利
        //-------
        E_GETFULI,
        //-------
        // 卡卡奥
        //-------
        E_KAKAO,
    }
    //-----------------
    // 对于某个界面特定需求
    //-----------------
    public InGameDummy m_dummy;
	public GameObject m_panelGameStart;
	public GameObject m_panelEquipment;
	/// <summary>
	/// Writing this directly skips the closing and opening that SetCurStatue performs;
	/// MustClosePanel reads it to decide whether the equipment root stays visible.
	/// </summary>
	public E_UISTATUS mCurStatus = E_UISTATUS.E_GAMESTART;

    public static GameUIMainMenu Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// Set in Awake so that other components' Start methods in the same scene can already reach the
    /// menu.
    /// </summary>
    void Awake()
    {
        mInstance = this;
    }

	// Use this for initialization
	void Start ()
	{
	    mInstance = this;
        // Reseeds Unity's random generator from the clock; casting the long tick count to int in
        // an unchecked context keeps only its low 32 bits, so the seed can be negative.
        UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
	}

    void OnEnable()
    {
    }

	void OnDestroy ()
	{
        // Cleared so Instance returns null after this object is destroyed instead of a destroyed
        // component.
        mInstance = null;
	}

	
	//-------------
	// 切换状态
	//-------------
	public void SetCurStatue(E_UISTATUS curStatus)
	{
		// Must come before MustClosePanel, which compares mCurStatus against the equipment-related
		// statuses; storing it afterwards would keep or hide the equipment root based on the
		// previous status.
		mCurStatus = curStatus;

        // Every call hides the whole set of exclusive panels first, even when the new status
        // equals the old one, so setting E_SKILL twice closes and then reopens the skill panel.
        MustClosePanel();


		//根据状态执行相关功能
		if(UITeachingMain.instance != null)
		{
			// The teaching guide hears about the new status after the panels are closed and before
			// any panel is opened, and only when it exists.
			UITeachingMain.instance.FindNpcCurStatue(curStatus);
		}

		// Statuses without a case, E_STORYMODE and E_GUILDWAIT, reach default and just leave every
		// exclusive panel closed.
		switch (mCurStatus)
		{
			case E_UISTATUS.E_GETFULI:
				{
					GameUIGetFuli.Instance.SetShow(true);
				}
				break;
            case E_UISTATUS.E_BEAHERO:
                {
                    // MustClosePanel has just deactivated this root, so the check normally passes
                    // and the root is activated here.
                    if (UIBeAHero.Instance.UIRoot.activeSelf == false)
                    {
                        UIBeAHero.Instance.UIRoot.SetActive(true);
                    }
                }
                break;
			case E_UISTATUS.E_EXCHANGE:
			    {
			        GameUIExchange.Instance.SetShow(true);
			    }
			    break;
			case E_UISTATUS.E_SHOWVIP:
			{
				UIVIPPanel.Instance.SetShow(true);
			}break;
		    // 游戏开始界面
			case E_UISTATUS.E_GAMESTART:
			    // Opens nothing, so this status only closes the exclusive panels.
			    break;
			case E_UISTATUS.E_GETREWARD:
			    {
			        if (GameGetRewardPanel.Instance.m_rootUI.activeSelf == false)
			        {
			            GameGetRewardPanel.Instance.m_rootUI.SetActive(true);
			        }
			    }
			    break;
			// 装备界面
			case E_UISTATUS.E_EQUIPMENT:
                {
                    // 可以重复打开
                    GameUIEquipment.Instance.SetRootShow(true);
                    // MustClosePanel hid this panel with E_ATGAMESTART but kept its root for this
                    // status; it is reopened here in gameplay mode, and the attribute view is
                    // chosen below.
                    GameUIEquipment.Instance.SetShow(true, GameUIEquipment.E_WHERE.E_ATGAMEPLAY);
					// Unity's bool conversion on the instance is false when it is null or
					// destroyed, so the tab highlight is set only when the choose-icon bar exists.
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Character);
					}
                    GameUIEquipment.Instance.SetShowWhat(true, GameUIEquipment.E_SHOWWHAT.E_SHOWATTRIBUTE);
                }
			    break;
			// Same panel as E_EQUIPMENT, but switched to the goods item view and with the backpack
			// tab highlighted.
			case E_UISTATUS.E_GOODSITEM:
				{
					GameUIEquipment.Instance.SetRootShow(true);
					GameUIEquipment.Instance.SetShow(true, GameUIEquipment.E_WHERE.E_ATGAMEPLAY);
					GameUIEquipment.Instance.SetShowWhat(true, GameUIEquipment.E_SHOWWHAT.E_SHOWGOODSITEM);
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.BackPack);
					}
				}
				break;
			// 天赋树
			case E_UISTATUS.E_TALENT:
			    {
					GameUITalent.Instance.SetShow(true);
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Talent);
					}
			    }
			    break;
			// 技能页面
			case E_UISTATUS.E_SKILL:
                {
                    // 可以重复打开
                    GameUISkill.Instance.SetShow(true);
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Skill);
					}
                }
			    break;
			// 在线商店
			case E_UISTATUS.E_ONLINESHOP:
                {
                    // 可以重复打开
                    GameUIShop.Instance.SetShow(true);
                }
                break;
			// 铁匠界面
			case E_UISTATUS.E_BLACKSMITH:
                {
                    // 可以重复打开
                    UIFixPanel.Instance.SetShow(true);
                }
			    break;
			// 选关界面
			case E_UISTATUS.E_LEVELSELECTOR:
                {
                    // 可以重复打开
                    GameUIZone.Instance.SetShow(false);
                    // MustClosePanel does not hide GameUIZone, so this case and E_BIGMAP hide it
                    // themselves, and E_PUBLICZONE shows it again.
                    GameUILevelSelector.Instance.SetShow(true);
                }
				break;
			// 任务界面
			case E_UISTATUS.E_TASK:
			    {
					// 可以重复打开
					GameUITaskList.Instance.SetShow(true);
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Task);
					}
			    }
				break;
			// 拍卖界面
			case E_UISTATUS.E_AUCTION:
			    {
			        // 可以重复打开
			        GameUIAuction.Instance.SetShow(true);
			    }
			    break;
			// 好友页面
			case E_UISTATUS.E_FRIEND:
                {
                    // 可以重复打开
                    GameUIFriend.Instance.SetShow(true);
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Friend);
					}
                    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Friend, false);
                }
			    break;
			// 公共场景
			case E_UISTATUS.E_PUBLICZONE:
			    {
					// Returning to the public scene shows the zone UI and task tracker again,
					// shrinks the chat box and refreshes the team member list.
					GameUIZone.Instance.SetShow(true);
					GameUITaskTrack.Instance.SetShow(true);
					GameUIHUDChatBox.Instance.SetMin(true);
                    GameUITeamMembers.Instance.RefreshMembers();
			    }
			    break;
			// NPC对话
			case E_UISTATUS.E_NPCDIALOG:
			    {
			        // 可以重复打开
			        GameUIDialog.Instance.SetShow(true);
			    }
				break;
			// 设置界面
			case E_UISTATUS.E_SETTINGS:
			    {
			        // 可以重复打开
			        GameUISettings.Instance.SetShow(true);
			    }
			    break;
			// 天梯界面
			case E_UISTATUS.E_LADDER:
			    {
			        // 可以重复打开
			        GameUILadder.Instance.SetShow(true);
                    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Result, false);
			    }
			    break;
            // 暂停页面
            case E_UISTATUS.E_PAUSE:
                {
                    // 可以重复打开
                    GameUIPause.Instance.SetShow(true);
                }
			    break;
            // 地图
            case E_UISTATUS.E_BIGMAP:
                {
                    // 可以重复打开
                    GameUIZone.Instance.SetShow(false);
                    GameUIMapRadar.Instance.SetBigMapShow(true);
                }
			    break;
            // 公会
            case E_UISTATUS.E_SHOW_GUILD:
                {
                    // Guild is opened through the message handler rather than a SetShow call;
                    // MustClosePanel closes it through GuildMain.CloseGuildUI.
                    GuildlMsgHandler.Instance.ShowGuild();
                }
                break;
			case E_UISTATUS.E_TASK_DAILY:
			    {
					// 可以重复打开
					GameUIDailyTask.Instance.SetShow(true);
                    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_EveryDayTask ,false);
			    }
			    break;
			// 强化
			case E_UISTATUS.E_ENHANCE:
			    {
			        UIEnhancePanel.Instance.SetShow(true);
			    }
			    break;
			// 宝石
			case E_UISTATUS.E_JEWEL:
			    {
			        UIInsetStonePanel.Instance.SetShow(true);
			    }
			    break;
			// 新NPC任务
			case E_UISTATUS.E_NPCTRACK:
			    {
					// The panel object is activated before SetState is called on it.
					NPCTRACK.Instance.NPCTrackPanel.SetActive(true);
					NPCTRACK.Instance.SetState(1);
			    }
			    break;
			// 公会副本
			case E_UISTATUS.E_GUILDCOPY:
			    {
					UIGuildCopy.Instance.SetShow(true);
			    }
			    break;
			// 仓库
			case E_UISTATUS.E_WAREHOUSE:
			    {
			        GameUIWarehouse.Instance.SetShow(true);
			    }
			    break;
			// PK主面板
			case E_UISTATUS.E_PVPMAIN:
                {
                    GameUIPVPMain.Instance.SetShow(true);
                }
                break;
			// pk房间界面
			case E_UISTATUS.E_PVPINROOM:
                {
                    GameUIPVPInRoom.Instance.SetShow(true);
                }
                break;
			case E_UISTATUS.E_SURVIVAL:
				{
					GameUISurvival.Instance.SetShow(true);
				}
				break;
		    case E_UISTATUS.E_GAQIA://挖矿
		        GameUIGaQia.Instance.SetShow(true);
		        break;
		    case E_UISTATUS.E_MELEE://混战
		        GameUIMelee.Instance.SetShow(true);
		        break;
			// 伙伴
			case E_UISTATUS.E_ROLESOUL:
			    {
			        GameUIRoleSoul.Instance.SetShow(true);
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Soul);
					}
			    }
			    break;
			// 风筝系统
			case E_UISTATUS.E_KITE:
			    {
			        GameUIKite.Instance.SetShow(true);
                    // 保证强化系统能打开
                    // 风筝是充当鸟的角色
                    if (GameUIEquipment.Instance.m_characterRootUI.activeSelf == false)
                    {
                        // E_KITE is in the list that MustClosePanel spares, so the root is
                        // normally still active here; this only turns it on when it was already
                        // inactive before the switch.
                        GameUIEquipment.Instance.SetRootShow(true);
                    }
					if (GameUIChooseIcon.instance)
					{
						GameUIChooseIcon.instance.setChooseIconType(GameUIChooseIconType.Sprite);
					}
			    }
			    break;
			// 魂石
			case E_UISTATUS.E_BOMBSOUL:
			    UIBombSoulPanel.Instance.SetShow(true);
                break;
            // 卡卡奥
            case E_UISTATUS.E_KAKAO:
                {
                    GameUIKakao.Instance.SetShow(true);
                }
                break;
		    default:
			    break;
		}
	}

    /// <summary>
    /// 当某个界面出现时，强行关闭它们，保证Mutex的对话框之间不会同时打开。
    /// </summary>
    private void MustClosePanel()
    {
        // Hides panels in a fixed order. Most singletons are dereferenced directly and must exist;
        // only the ones wrapped in a null check further down may be absent.
        UIRewardBox.instance.SetRewardBoxActive(false);
        UIActivityPanel.instance.SetShowFlag(false, false);
        SettingChat.setSettingChatActive(false);
        GameUIAward.Instance.SetShow(false);
        UIMailPanelControl.Instance.UIRootMailpanel.SetActive(false);
        UIHelpControl.m_Instance.m_ExplainPanel.SetActive(false);
        UIVIPPanel.Instance.SetShow(false);
        GuildMain.Instance.CloseGuildUI();

        GameUIShop.Instance.SetShow(false);
        GameUISkill.Instance.SetShow(false);
        GameUIPause.Instance.SetShow(false);
        GameUILadder.Instance.SetShow(false);
        GameUITalent.Instance.SetShow(false);
        GameUIDialog.Instance.SetShow(false);
        GameUIFriend.Instance.SetShow(false);
        GameUIAuction.Instance.SetShow(false);
        GameUISettings.Instance.SetShow(false);
        UIEnhancePanel.Instance.SetShow(false);
        GameUIDailyTask.Instance.SetShow(false);
        UIBombSoulPanel.Instance.SetShow(false);
        UIInsetStonePanel.Instance.SetShow(false);
        UIFixPanel.Instance.SetShow(false);
        // The equipment root stays visible for statuses whose panels are drawn on it: switching to
        // E_TALENT keeps it, while switching to E_ONLINESHOP hides it.
        if (mCurStatus != E_UISTATUS.E_EQUIPMENT
			&& mCurStatus != E_UISTATUS.E_GOODSITEM
            && mCurStatus != E_UISTATUS.E_TALENT
            && mCurStatus != E_UISTATUS.E_SKILL
            && mCurStatus != E_UISTATUS.E_TASK
            && mCurStatus != E_UISTATUS.E_KITE
            && mCurStatus != E_UISTATUS.E_FRIEND
            && mCurStatus != E_UISTATUS.E_ROLESOUL)
        {
            GameUIEquipment.Instance.SetRootShow(false);
        }
        GameUILevelSelector.Instance.SetShow(false);
        GameUIEquipProperty.Instance.showitem(null, true, false, GameUIEquipProperty.E_WHERE.E_NONE);

        GameUIMapRadar.Instance.SetBigMapShow(false);

        NPCTRACK.Instance.NPCTrackPanel.SetActive(false);

        GameGetRewardPanel.Instance.m_rootUI.SetActive(false);
        GameUITaskList.Instance.SetShow(false);
        // Hides the equipment panel even for equipment statuses; SetCurStatue reopens it right
        // afterwards for E_EQUIPMENT and E_GOODSITEM.
        GameUIEquipment.Instance.SetShow(false, GameUIEquipment.E_WHERE.E_ATGAMESTART);
        GameUIWarehouse.Instance.SetShow(false);
        UIGuildCopy.Instance.SetShow(false);
        GameUIExchange.Instance.SetShow(false);
        GameUICSP.Instance.SetShow(false);
        GameUITeamSystem.Instance.SetShow(false);
        GameUIPVPMain.Instance.SetShow(false);
        // From here on, several panels are null-checked and skipped when their instance does not
        // exist.
        if (GameUIPVPInRoom.Instance != null)
        {
            GameUIPVPInRoom.Instance.SetShow(false);
        }
        UIBeAHero.Instance.UIRoot.SetActive(false);

        if (GameUIGetFuli.Instance != null)
        {
            GameUIGetFuli.Instance.SetShow(false);
        }

        GameUISurvival.Instance.SetShow(false);
        GameUISurvivalGetReward.Instance.SetShow(false);
        if (GameUIGaQia.Instance != null)
        {
            GameUIGaQia.Instance.SetShow(false);
        }
        if (GameUIMelee.Instance != null)
        {
            GameUIMelee.Instance.SetShow(false);
        }
        if (GameUIRoleSoul.Instance != null)
        {
            GameUIRoleSoul.Instance.SetShow(false);
        }
        if (GameUIKite.Instance != null)
        {
            GameUIKite.Instance.SetShow(false);
        }

        if (GameUIKakao.Instance != null)
        {
            GameUIKakao.Instance.SetShow(false);
        }
    }
}
