/*
 * Defines the numeric keys used for room events and their parameters, plus guild effect ids. It
 * also holds a Player record and several UI helpers that show rotating unlock tips, first-kill
 * banners and scene-name notices. Player reads and writes role data on Hero.MyHero while it is the
 * master player, and on its own copy otherwise. ShowTipsXX rebuilds a static tip list from unlock
 * config and cycles through it on a five-second timer. First-kill texts pass through
 * FirstBloodQueue, and UIFirstBlood shows them one at a time. UIFirstBlood and UIPushTextShow
 * check each other, so a first-kill banner hides the scene notice and blocks new ones.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
 
/// <summary>
/// Byte codes that name each room event type. The values run from 1 to 22 with no repeats, so a
/// handler can switch on them.
/// </summary>
internal class RoomEventCode
{
    public const byte ENTER_ROOM = 1;//角色入场
    public const byte REQUEST_ROOM_OBJINFO = 2;//要求获取房间对战对象信息
    public const byte MOVE = 3;//移动
    public const byte OBJECT_ADD = 4;//对象信息
    public const byte OBJECT_DEL = 5;//删除对象
    public const byte OBJECT_CHANGE_REGION = 6;//改变场景区域
    public const byte PLAYER_CAST_ATTACK = 7;//顺劈斩攻击
    public const byte PLAYER_CAST_SKILL = 8;//放技能
    public const byte PLAYER_POS = 9;//返回角色位置信息
    public const byte ATTACK_EVENT = 10;//角色技能/普通攻击 怪物攻击 角色对象返回信息
    public const byte OBJECT_HP = 11;//血量变化
    public const byte OBJECT_INVALID = 12;//角色无效化（死亡，等等无点击事件的信息）
    public const byte PLAYER_THROW_ITEM = 13;//抛出已消耗物品数量以及在服务器删除的时间
    public const byte PLAYER_PICKUP_ITEM = 14;//玩家拿取包里物品
    public const byte PICKUP_ITEM_ERROR = 15;//拿取失败的物品
    public const byte REVIVE_LEFT_TIME = 16;//角色复活剩余时间
    public const byte MONSTER_EXPLOSER = 17;//怪物是否自爆
    public const byte MONSTER_SK_HP = 18;//M2T10、M4T10小怪血量飘字表现（逻辑和点击怪物类型怪一样，没有直接修改血量）
    public const byte MONSTER_ESCAPE = 19;//怪物逃跑
    public const byte KICK_PLAYER = 20;//踢出玩家消息通知 
    public const byte START_GAME = 21;//rpc发起开始游戏 
    public const byte CAST_SPRITE_SKILL = 22;//精灵技能释放
}

/// <summary>
/// Keys 1 to 25 for the values carried with a room event. They overlap the values in
/// AttackEventParam and ObjectHpParam, so the same key means different things depending on which
/// table the reader applies.
/// </summary>
public class RoomEventParam
{
    public const byte OBJ_TYPE = 1;               //对象类型	
    public const byte OBJ_ID = 2;                 //对象Id
    public const byte OBJ_REGIONID = 3;           //对象区域
    public const byte OBJ_DATA = 4;               //对象参数 角色使用角色类型。
    public const byte OBJ_POS_X = 5;              //对象坐标X
    public const byte OBJ_POS_Y = 6;              //对象坐标Y
    public const byte OBJ_POS_Z = 7;              //对象坐标Z
    public const byte DO_SKILL_ID = 8;            //技能Id
    public const byte DO_SKILL_POSSELECT = 9;     //技能释放位置
    public const byte OBJ_VEC2 = 10;              //人物方向（跟随向量）
    public const byte OBJ_ITEM = 11;              //对象装备信息
    public const byte OBJ_GROUP = 12;             //对象组Id
    public const byte OBJ_TIMEDATA = 13;          //时间秒。
    public const byte SK_HP_TYPE = 14;            //血量改变的类型值，0普通伤害，1治疗
    public const byte SK_HP_VALUE = 15;           //血量改变的数值
    public const byte OBJ_HP = 16;                //对象血量值
    public const byte BOOL_PARAM = 17;            //通用bool类型的值
    public const byte PL_LEADER = 18;             //是否是队长
    public const byte OBJ_MOVESPEED = 19;         //对象的移动速度
    public const byte FORMATCHAT_TYPE = 20;       //弹幕类型 
    public const byte LEFT_VALUE = 21;            //弹幕剩余次数
    public const byte FORMATCHAT_CHANAL = 22;     //阵营频道
    public const byte ROOM_RULE = 23;             //房间规则  无=1    每日=0
    public const byte ROOM_ATTACKSPEED = 24;      //攻速奖励
    public const byte ROLE_GUILDPROTECT = 25;     //公会守护 
}

/// <summary>
/// Keys for the fields of an attack event. The target and return entries are strings that pair ids
/// with values, in the formats given beside them.
/// </summary>
public class AttackEventParam
{
    public const byte ATTACK_ROLE_ID = 1;             //角色攻击的对象
    public const byte SKILL_ID = 2;                   //技能id
    public const byte ATTACK_TARGET_DATA = 3;         //被攻击目标id|损失血量数值,被攻击目标id|损失血量数值
    public const byte ATTACK_RETURN_DATA = 4;         //返回的血量数值,角色id|返回的血量数值,角色id|返回的血量数值
	public const byte ATTACK_SHOUJI = 5;			  //收集的数据（00-00）怒气|魔法,怒气|魔法
	public const byte ATTACK_SUCK = 6;				  //本次技能吸到的血量
}

/// <summary>
/// A two-key payload table. Both of its values also appear in RoomEventParam with other meanings.
/// </summary>
public class ObjectHpParam
{
    public const byte OBJECT_ID = 1;              //对象Id
    public const byte CURRENT_HP = 2;             //对象血量
}

/// <summary>
/// Integer ids for guild effect types, numbered from 1 to 24 with no repeats.
/// </summary>
public class Enum_GuildEffect
{
    public const int Power = 1;				// 力量
    public const int Intellect = 2; // 智力
	public const int Agility = 3;// 敏捷
	public const int Physique = 4;// 体力
    public const int CritRate = 5;    //第1个(类型5 连击几率）
    public const int TreasureHuntRate = 6; //第2个(类型6 王国宝物触发几率）
    public const int KillMonster = 7;  //第3个(类型7 非BOSS怪 额外掉装备几率）
    public const int Dodge = 8;	//闪避
    public const int Defense = 9;  //防御力
    public const int AttackPower = 10; //攻击力
    public const int Mining_Experience_Addition = 11; //第6个(类型11 采集增加行会经验）
    public const int Repair_Equipment_Price_Reduce = 12; //第7个(类型12 修理装备金币消耗降低）
    public const int Guild_Experience_Addition = 13; //第8个(类型13 行会人物经验增加）
    public const int Get_Gold = 14; //第9个(类型14 现有金币值的X%）
    public const int Selling_PriceOfProps_Addition = 15; //第10个(类型15 物品出售额外价格）
    public const int Extra_Points = 16; //第11个(类型16 副本最终额外计分）
    public const int Equipment_Deduction_Durable_Reduce = 17; //第12个(类型17 装备扣除耐久度降低 %）
    public const int PVP_Defense_Value_Addition = 18; //第13个(类型18 Pvp防御值增加）
    public const int Strengthen_Equipped_Success = 19; //第14个(类型19 强化装备成功率增加 %）
    public const int Movement_Speed_Addition = 20;  //移动速度
    public const int Hurt_Reduce = 21;             //第16个(类型21 伤害减免）
    public const int Team_Attack_defense_Force_Addition = 22; //第17个(类型22 组队攻防战力增加 %）
    public const int CSP_Maximum_Addition = 23; //第18个(类型23 终结进度上限增加）
    public const int SameGuildTeam_TreasureHuntRate = 24;       //同公会组队寻宝率 
}

/// <summary>
/// Room-side state for one participant. Most fields are plain properties that are filled from room
/// events, while role data goes through myRoleData.
/// </summary>
public class Player
{
    public bool IsEnterMap;
    /// <summary>
    /// IsMasterPlayer is set false before RoleType is assigned. RoleType writes through myRoleData,
    /// so this order sends the default 0 into the player's own mRoleData rather than into
    /// Hero.MyHero's data.
    /// </summary>
    public Player(int actorNr)
    {
        IsMasterPlayer = false;
        PlayerID = actorNr;
        PlayerName = "UNKNOWN";
        RoleType = 0;
        IsEnterMap = false;
        InCreate = false;
    }

    private RoleDataRaw mRoleData = new RoleDataRaw();
    /// <summary>
    /// The getter returns the local hero's data while IsMasterPlayer is true. The setter always
    /// writes mRoleData, so a value assigned to the master player is only seen after IsMasterPlayer
    /// becomes false.
    /// </summary>
    public RoleDataRaw myRoleData
    {
        get
        {
            if (IsMasterPlayer)
            {
                return Hero.MyHero.myRoleData;
            }
            else
            {
                return mRoleData;
            }
        }
        set
        {
            mRoleData = value;
        }
    }
    public int PlayerID
    {
        get;
        set;
    }
    public string PlayerName
    {
        get;
        set;
    }
    public string PlayerNameShow
    {
        get;
        set;
    }
    public bool InCreate
    {
        get;
        set;
    }
    /// <summary>
    /// Has no backing field and goes through myRoleData. For the master player, setting it changes
    /// Hero.MyHero.myRoleData.RoleType.
    /// </summary>
    public int RoleType
    {
        get
        {
            return myRoleData.RoleType;
        }
        set
        {
            myRoleData.RoleType = value;
        }
    } //职业
    private bool mIsMasterPlayer;
    public bool IsMasterPlayer
    {
        get
        {
            return mIsMasterPlayer;
        }
        set
        {
            mIsMasterPlayer = value;
        }
    }

    /// <summary>
    /// Builds a RoleLoginData snapshot from this player. RoleID is always 0. The master player's
    /// model ids come from Hero.MyHero.DressingModels, and every other player's come from its own
    /// role data. The int arrays are cloned, so later changes to the source arrays do not alter the
    /// login data.
    /// </summary>
    public RoleLoginData GenerateLoginData()
    {
        RoleLoginData roleLoginData = new RoleLoginData();
        roleLoginData.RoleType = RoleType;
        roleLoginData.Level = myRoleData.Level;
        roleLoginData.Name = PlayerName;
        roleLoginData.RoleID = 0;
        roleLoginData.Sex = myRoleData.Sex;
        roleLoginData.Face = myRoleData.FaceID;
        if (IsMasterPlayer)
        {
            roleLoginData.ModelIDs = (int[])Hero.MyHero.DressingModels.Clone();
        }
        else
        {
            roleLoginData.ModelIDs = (int[])myRoleData.DressingModels.Clone();
        }
        return roleLoginData;
    }
    public float PosX          //坐标X
    {
        get;
        set;
    }

    public float PosZ          //坐标Z
    {
        get;
        set;
    }
    public int CurHp           //当前血量
    {
        get;
        set;
    }

    public int MaxHp           //最大血量
    {
        get;
        set;
    }
    public bool AllocPos       //是否已安排位置
    {
        get;
        set;
    }
    public int PGroup          //分组id
    {
        get;
        set;
    }

    public bool IsMove        //移动
    {
        get;
        set;
    }

    public int IsLeader
    {
        get;
        set;
    }

    public int EquipGS     //装备GS
    {
        get;
        set;
    }

    public string GuildName     //公会名
    {
        get;
        set;
    }

    public int GuildPost//公会职位
    {
        get;
        set;
    }

    public float NetMoveSpeed  //服务器设置的移动速度
    {
        get;
        set;
    }

    public int nGMLevel  //GM等级
    {
        get;
        set;
    }

    public int m_SpriteLevel  //精灵等级
    {
        get;
        set;
    }

    public bool m_SpriteShow  //精灵显示
    {
        get;
        set;
    }

    public int GuildID       //公会ID
    {
        get;
        set;
    }

    public int GuildProtect      //公会守卫状态   0未拥有     1拥有   -1不开启地图
    {
        get;
        set;
    }
}

/// <summary>
/// 提示Tips
/// </summary>
public class TipsTips
{
    /// <summary>
    /// A static list shared by every ShowTipsXX. It outlives scene changes and holds the tip texts
    /// that m_Index walks through.
    /// </summary>
    public static System.Collections.Generic.List<string> m_TipShowList = new System.Collections.Generic.List<string>();
}

/// <summary>
/// Shows one unlock tip at a time in a label. It advances every five seconds or when the left and
/// right buttons call it, and it slides the panel in and out.
/// </summary>
public class ShowTipsXX : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake and never cleared, so it refers to the most recently awakened instance.
    /// </summary>
    private static ShowTipsXX m_Instance;

    /// <summary>
    /// True while the panel sits at m_PosTipsOrigion, and false while it is shifted out. Only
    /// PopUpTipShow flips it.
    /// </summary>
    private bool m_popup = true;

    public UILabel m_TipShowText;

    public UISprite m_BtnPopUpSprite;

    public GameObject m_TipShowPanel;

    public static ShowTipsXX Instance
    {
        get
        {
            return m_Instance;
        }

    }

    private void Awake()
    {
        m_Instance = this;

       
    }

    Vector3 m_PosTipsOrigion
    {
        get;
        set;
    }

    int m_Index
    {
        get;
        set;
    }

    void Start()
    {
        m_Index = 0;
        m_PosTipsOrigion = Vector3.zero;
    }
    public void AddQueue(string str)
    {
        TipsTips.m_TipShowList.Add(str);
    }
    public void Clearqueue()
    {
        TipsTips.m_TipShowList.Clear();
    }

    /// <summary>
    /// The first pass finds the highest m_unlockLV among entries whose m_taskID is in the hero's
    /// completed tasks. The second pass lists the icon names of every entry at or below that level,
    /// whether or not its task is done. Example: with completed tasks at levels 3 and 5, id is 5
    /// and entries at levels 3, 5 and any lower level are added. With nothing completed, id stays 0
    /// and only entries with level 0 or below are added.
    /// </summary>
    public string GetQueue()
    {
        int id = 0;
        foreach (UnlockData data in UnLockConfig.m_UnlockDataList.Values)
        {
            if(Hero.MyHero.m_CompleteTask.Contains(data.m_taskID))
            {
                if(id < data.m_unlockLV)
                {
                    id = data.m_unlockLV;
                }
            }
        }
        Instance.Clearqueue();
        foreach (UnlockData data in UnLockConfig.m_UnlockDataList.Values)
        {
            if (data.m_unlockLV <= id)
            {
                Instance.AddQueue(data.m_unlockIconName);
            }
        }
        // An index outside the rebuilt list starts it again from the first tip.
        if (m_Index < 0 || m_Index >= TipsTips.m_TipShowList.Count)
        {
            m_Index = 0;
        }

        return GetStr();
    }

    /// <summary>
    /// An empty list falls back to the LBL_NPCMAP text. Otherwise it reads the entry at m_Index, so
    /// callers keep m_Index inside the list first.
    /// </summary>
    string GetStr()
    {
        string str = string.Empty;

        if (TipsTips.m_TipShowList.Count > 0)
        {
            str = TipsTips.m_TipShowList[m_Index];
        }
        else
        {
            str = GameConfig.GetString("LBL_NPCMAP");
        }

         return str;
    }

    void OnEnable()
    {
    }

    public void showDetail()
    {
        CheckShow(GetQueue());
    }

    /// <summary>
    /// Cancelling before invoking keeps exactly one FadeIn pending. A manual step left or right
    /// therefore restarts the five-second countdown instead of adding a second one.
    /// </summary>
    public void CheckShow(string str)
    {
            CancelInvoke("FadeIn");
            m_TipShowText.text = str;
            Invoke("FadeIn", 5);
    }

    /// <summary>
    /// Advances to the next tip and wraps from the last entry to 0. With 3 tips, index 2 goes to 0.
    /// CheckShow schedules the next FadeIn, so the cycle keeps going on its own. With an empty
    /// list, Count - 1 is -1, so the index stays 0 and GetStr shows the fallback text.
    /// </summary>
    public void FadeIn()
    {
        CancelInvoke("FadeIn");
        if (m_Index < TipsTips.m_TipShowList.Count - 1)
        {
            m_Index++;
        }
        else if (m_Index == TipsTips.m_TipShowList.Count - 1)
        {
            m_Index = 0;
        }
        CheckShow(GetStr());
    }

    /// <summary>
    /// Index 0 wraps to the last entry. With an empty list that makes m_Index -1, but GetStr still
    /// returns the fallback because Count is 0.
    /// </summary>
    public void TipTextLeft()
    {
        if (m_Index > 0)
        {
            m_Index--;
        }
        else if (m_Index == 0)
        {
            m_Index = TipsTips.m_TipShowList.Count - 1;
        }
        CheckShow(GetStr());

       
    }

    public void TipTextRight()
    {
        if (m_Index < TipsTips.m_TipShowList.Count - 1)
        {
            m_Index++;
        }
        else if(m_Index == TipsTips.m_TipShowList.Count - 1)
        {
            m_Index = 0;
        }
        CheckShow(GetStr());
    }

    /// <summary>
    /// The two quaternions are equal and opposite rotations about z, and they flip the arrow
    /// sprite. The target moves 240 units along x from the origin, which Start sets to zero.
    /// Enabling SpringPosition starts the slide toward whichever target was just set.
    /// </summary>
    public void PopUpTipShow()
    {
        if (m_popup)
        {
            m_BtnPopUpSprite.transform.localRotation = new Quaternion(0, 0, -100, 100);
            m_TipShowPanel.GetComponent<SpringPosition>().target = new Vector3(m_PosTipsOrigion.x + 240, m_PosTipsOrigion.y, m_PosTipsOrigion.z);
            m_popup = false;
        }
        else
        {
            m_BtnPopUpSprite.transform.localRotation = new Quaternion(0, 0, 100, 100);
            m_TipShowPanel.GetComponent<SpringPosition>().target = m_PosTipsOrigion;
            m_popup = true;
        }
        m_TipShowPanel.GetComponent<SpringPosition>().enabled = true;
    }
}

/// <summary>
/// 首杀Tips队列
/// </summary>
public class FirstBloodQueue
{
    /// <summary>
    /// Created on first access to Instance. It is a plain object, so it keeps its queued texts
    /// across scenes.
    /// </summary>
    private static FirstBloodQueue m_Instance;
    private const int FirstBloodList_count = 10;
    private List<string> FirstBloodList = new List<string>();
    public static FirstBloodQueue Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new FirstBloodQueue();
            }
            return m_Instance;
        }
    }

    public int GetCount()
    {
        return FirstBloodList.Count;
    }

    /// <summary>
    /// Keeps at most 10 texts. When the list is full, the oldest is dropped before the new one is
    /// added, so an 11th text pushes out the first.
    /// </summary>
    public void AddQueue(string str)
    {
        if (FirstBloodList.Count < FirstBloodList_count)
        {
            FirstBloodList.Add(str);
        }
        else
        {
            FirstBloodList.Remove(FirstBloodList[0]);
            FirstBloodList.Add(str);
        }
    }
    /// <summary>
    /// Pops the oldest text. An empty queue returns string.Empty, which callers treat as nothing to
    /// show.
    /// </summary>
    public string GetQueue()
    {
        string str = string.Empty;
        if (FirstBloodList.Count > 0)
        {
            str = FirstBloodList[0];
            FirstBloodList.Remove(str);
        }
        return str;
    }

    public void ClearAll()
    {
        FirstBloodList.Clear();
    }
}

/// <summary>
/// 首杀提示
/// </summary>
public class UIFirstBlood : MonoBehaviour
{
    public GameObject UIroot;
    public UILabel lbl_pushtextshow;
    public UISprite background;
    private static UIFirstBlood mInstance;
    public GameObject m_ParticleEffect;
    private Color m_color = Color.white;
    private string str_show = string.Empty;
    /// <summary>
    /// The label's current x position. It starts at 200 and drops by ScrollSpeed per second while a
    /// text is shown.
    /// </summary>
    private float CC = 200f;
    public float ScrollSpeed = 100f;
    /// <summary>
    /// False only during the fade between FadeOut and dismiss. Update lerps colors only while it is
    /// false.
    /// </summary>
    private bool isfinished = true;

    /// <summary>
    /// A static gate that is false while a banner is on screen. dismiss sets it true again, so only
    /// one banner shows at a time across instances.
    /// </summary>
    public static bool Explort = true;

    public static UIFirstBlood Instance
    {
        get
        {
            return mInstance;
        }

    }
    private void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void Start()
    {
        dismiss();
    }

    /// <summary>
    /// Takes the oldest waiting text and enqueues it again at the back before CheckShow pops the
    /// front. With [a, b] waiting, the banner shows b and leaves a queued.
    /// </summary>
    void OnEnable()
    {
        showDetail(FirstBloodQueue.Instance.GetQueue(),3f);
    }

    /// <summary>
    /// Null or empty text is ignored and no check is made. Otherwise the text is queued and shown
    /// at once if no banner is already up.
    /// </summary>
    public void showDetail(string showtext, float showtime = 3f)
    {
        if(!string.IsNullOrEmpty(showtext))
        {
            FirstBloodQueue.Instance.AddQueue(showtext);
            CheckShow();
        }
    }

    /// <summary>
    /// Opens the next banner only when one is waiting and none is showing. It hides any open scene
    /// notice first. The label starts at x 200, and m_color is set to transparent white as the fade
    /// target. Timeline: FadeIn after 3 s, FadeOut 5 s later, and dismiss 3 s after that, so each
    /// banner lasts about 11 s.
    /// </summary>
    public void CheckShow()
    {
        if (FirstBloodQueue.Instance.GetCount() > 0 && Explort)
        {
            Explort = false;
            if (UIPushTextShow.Instance != null && UIPushTextShow.Instance.UIroot.activeSelf)
            {
                UIPushTextShow.Instance.dismiss();
            }
            str_show = FirstBloodQueue.Instance.GetQueue();
            lbl_pushtextshow.text = str_show;
            lbl_pushtextshow.enabled = true;
            background.enabled = true;
            background.transform.localPosition = Vector3.zero;
            lbl_pushtextshow.transform.localPosition = new Vector3(200, 0, 0);
            background.color = Color.white;
            m_color = new Color(Color.white.r, Color.white.g, Color.white.b, 0f);
            Invoke("FadeIn", 3f);
            UIroot.SetActive(true);
            m_ParticleEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Each frame the lerp moves colors a deltaTime fraction toward transparent, so they approach
    /// zero alpha rather than reaching it exactly before dismiss resets them. At the default speed
    /// of 100, the label scrolls from 200 to about -900 over 11 s.
    /// </summary>
    void Update()
    {
        if (!isfinished)
        {
            background.color = Color.Lerp(background.color, m_color, Time.deltaTime);
            lbl_pushtextshow.color = Color.Lerp(lbl_pushtextshow.color, m_color, Time.deltaTime);
        }

        if(!string.IsNullOrEmpty(str_show))
        {
            CC -= Time.deltaTime * ScrollSpeed;
            lbl_pushtextshow.transform.localPosition = new Vector3(CC, lbl_pushtextshow.transform.localPosition.y, lbl_pushtextshow.transform.localPosition.z);
        }
    }

    public void FadeIn()
    {
        Invoke("FadeOut", 5f);
    }
    public void FadeOut()
    {
        isfinished = false;
        Invoke("dismiss", 3f);
    }

    /// <summary>
    /// Resets colors, position and flags, then calls CheckShow, which chains straight into the next
    /// queued banner. Start calls it as well to hide the banner on load.
    /// </summary>
    public void dismiss()
    {
        background.color = Color.white;
        lbl_pushtextshow.color = Color.white;
        background.enabled = false;
        lbl_pushtextshow.enabled = false;
        m_ParticleEffect.SetActive(false);

        str_show = string.Empty;
        CC = 200f;
        UIroot.SetActive(false);
        Explort = true;
        isfinished = true;
        CheckShow();
    }
}





/// <summary>
/// 提示触发 为地图信息展示栏做的。
/// </summary>
public class UIPushTextShow : MonoBehaviour
{
        public GameObject UIroot;
        public UILabel lbl_pushtextshow;
        private static UIPushTextShow mInstance;
        private Color m_color = Color.white;
	
        public static UIPushTextShow Instance
        {
            get
            {
            return mInstance;
            }

        }
        private void Awake()
        {
            mInstance = this;
        }

        void OnDestroy()
        {
            mInstance = null;
            MultiplayManager.Instance.onMPEvent -= HandleMultiplayManagerInstanceonMPEvent;
        }

        /// <summary>
        /// The handler is added here and removed in OnDestroy, so the manager never keeps a
        /// reference to a destroyed notice.
        /// </summary>
        void Start()
        {
            UIroot.SetActive(false);
            MultiplayManager.Instance.onMPEvent += HandleMultiplayManagerInstanceonMPEvent;
        }

        /// <summary>
        /// Acts only on SCENE_PRE_LOAD_FINISH when a current scene exists. The teaching flow and
        /// FPS setting still run when a visible first-kill banner makes it return before showing
        /// the scene name.
        /// </summary>
        void HandleMultiplayManagerInstanceonMPEvent(MPEventArgs args)
        {
            if (args.Type == MPETypes.SCENE_PRE_LOAD_FINISH)
            {
                if (Hero.MyHero.CurrentScene != null)
                {
                   
                    if(UITeachingMain.instance != null)
                    {
                        UITeachingMain.instance.StartFlowID4();                
                    }
                    if (GameUISettings.Instance != null)
                    {
                        GameUISettings.Instance.SetAutoFps(GameUISettings.mAutoFps);
                    }
                    if (UIFirstBlood.Instance != null && UIFirstBlood.Instance.UIroot.activeSelf)
                        return;
                    showDetail(Hero.MyHero.CurrentScene.m_DescName, Color.white, 3f);
                }
            }
        }

        public void showDetail(string showtext,Color color,float showtime)
        {
            // A notice still pending or fading from an earlier call would hide this one early.
            CancelInvoke("FadeOut");
            CancelInvoke("dismiss");
            // A zero-length TweenColor sets the color at once and replaces any fade tween still
            // running on the label.
            TweenColor.Begin(lbl_pushtextshow.gameObject, 0f, color);
            lbl_pushtextshow.text = showtext;
            UIroot.SetActive(true);
            lbl_pushtextshow.enabled = true;
            lbl_pushtextshow.color = color;
            // Same color with alpha 0. FadeOut tweens toward this value.
            m_color = color;
            m_color.a = 0f;
            Invoke("FadeOut", showtime);
        }
        /// <summary>
        /// Fades the root and the label to transparent over 1.5 s, then hides the root, so a notice
        /// stays up for showtime plus 1.5 s.
        /// </summary>
        public void FadeOut()
        {
            TweenColor.Begin(UIroot.gameObject, 1.5f, m_color).method = UITweener.Method.EaseOut;
            TweenColor.Begin(lbl_pushtextshow.gameObject, 1.5f, m_color).method = UITweener.Method.EaseOut;
            Invoke("dismiss", 1.5f);
        }

        public void dismiss()
        {
            UIroot.SetActive(false);
        }
}

/// <summary>
/// ExecuteInEditMode makes Unity run this component's callbacks in the editor as well as in play
/// mode. Start is empty, and no shown code reads these inspector fields.
/// </summary>
[ExecuteInEditMode]
public class XXOO : MonoBehaviour
{
    public bool UseTimeSacle_U;
    public int m_timeScale = 8; //时间倍数
    public int m_mapID = 0;
    public bool GoToMap = false;
    private List<TriggerClientActive> TriggerList = new List<TriggerClientActive>();
    public bool ShowAllMonster_H;
    public bool GetAllDrops_K;

    public Texture2D tem_texture;

    public float AtkRange = 7000f;

    private bool MouseDownOnce = true;

    // Use this for initialization
    void Start()
    {
  

    }
}

/// <summary>
/// Groups references to one character's animation, movement, controller and health components.
/// </summary>
public struct ShadowPlayer
{
    public PlayerAnimation m_plAni;
    public CharacterMovementMotor m_rolemove;
    public PlayerController m_controller;
    public Health m_health;

    /// <summary>
    /// Nulls all four references. Because this is a struct, calling Clear on a copy leaves the
    /// original's references in place.
    /// </summary>
    public void Clear()
    {
         m_plAni = null;
         m_rolemove = null;
         m_controller = null;
         m_health = null;
    }
}
