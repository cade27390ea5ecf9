/*
 * Shows the identify stone option in the identify panel: the stone's icon, the held count and the
 * resulting price text. setData finds a backpack stone, asks IdentifyCalculate for the price of
 * the enhance panel's selected item, and sets isfree for other code to read. OnActivate toggles
 * ischecked and redraws.
 */
using UnityEngine;

/// <summary>
/// 鉴定石面板触发
/// </summary>
public class IdentifyStoneTip : MonoBehaviour 
{
   //鉴定石的Item_Id
    private const int EIT_IDENTIFYSTONE = 480001;

   public static IdentifyStoneTip mInstance;

   public static IdentifyStoneTip Instace { get { return mInstance; } }

   

    /// <summary>
    /// tItem为鉴定物品,identifyItem为背包里的鉴定石
    /// </summary>
    public InvGameItem tItem
    {
        get;
        set;
    }

    public InvGameItem identifyItem
    {
        get;
        set;
    }

    /// <summary>
    /// 是否免费
    /// </summary>
    public bool isfree
    {
        get;
        set;
    }
    /// <summary>
    /// 是否使用鉴定石
    /// </summary>
    public bool ischecked
    {
        get;
        set;
    }

    void Awake()
    {
        mInstance = this;
        ischecked = false;
    }


    public UISprite Icon;
    public UILabel Num;
    public UILabel Price;
    public UISprite m_Check;



	// Use this for initialization
	void Start () 
	{
        isfree = false;
	}

    public void setData()
    {
        ItemBase tIdentifyStoneBase = GameConfig.Instance.ItemDatabase.FindItemByID(EIT_IDENTIFYSTONE);
        InvGameItem tIdentifyStone = new InvGameItem(InvGameItem.GetItemUID(), tIdentifyStoneBase);
        
        
        //寻找背包里是否有鉴定石
        for (int i = 0, imax = Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i < imax; i++)
        {

            InvGameItem item = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item != null && item.baseItem.uid == EIT_IDENTIFYSTONE)
            {
                // Every match overwrites the last, so the stone with the highest backpack index is
                // kept. With none found, the value from an earlier call stays.
                identifyItem = item;
            }

        }

        if (UIEnhancePanel.Instance.kItem != null)
        {
            // Called for its side effect: it sets IdentifyCalculate.iscoins, which picks the
            // currency suffix below.
            IdentifyCalculate.Instace.GetIdentifyPrice(UIEnhancePanel.Instance.kItem);
        }

        Icon.atlas = tIdentifyStone.baseItem.iconAtlas;
        Icon.spriteName = tIdentifyStone.baseItem.iconName;
        Icon.MakePixelPerfect();

        //设置鉴定石数量
        if (Hero.MyHero.HeroBackpack.GetItemAmount(tIdentifyStone.baseItem.uid) >= 1)
        {
            Num.text = Hero.MyHero.HeroBackpack.GetItemAmount(tIdentifyStone.baseItem.uid).ToString() + "/1";
            m_Check.enabled = true;
        }
        else
        {
            Num.text = "[ff0000]" + Hero.MyHero.HeroBackpack.GetItemAmount(tIdentifyStone.baseItem.uid).ToString() + "/1";
            m_Check.enabled = false;
        }

        // With the stone chosen and held, the price shows 0, and isfree turns true only if
        // identifyItem is set.
        if (ischecked && Hero.MyHero.HeroBackpack.GetItemAmount(tIdentifyStone.baseItem.uid) >= 1)
        {
            if (identifyItem != null)
            {
                isfree = true;
            }

            Price.text = GameConfig.GetString("LBL_IDENTIFYRESULT")+" [c81919]0[-]";
        }
        else if (UIEnhancePanel.Instance.kItem != null)
        {
            // Otherwise isfree is false and the full price shows with a gold or diamond label.
            // With no selected item, neither the price text nor isfree changes.
            if (IdentifyCalculate.Instace.iscoins == true)
            {
                isfree = false;
                Price.text = GameConfig.GetString("LBL_IDENTIFYRESULT") + IdentifyCalculate.Instace.GetIdentifyPrice(UIEnhancePanel.Instance.kItem).ToString() + GameConfig.GetString("LBL_MONEY");
            }
            else
            {
                isfree = false;
                Price.text = GameConfig.GetString("LBL_IDENTIFYRESULT") + IdentifyCalculate.Instace.GetIdentifyPrice(UIEnhancePanel.Instance.kItem).ToString() + GameConfig.GetString("LBL_DIAMOND");
            }
        }
    }

    /// <summary>
    /// 点击
    /// </summary>
    void OnActivate()
    {
        // Each activation flips the choice, and setData then redraws the price.
        ischecked = !ischecked;

        setData();
    }

}
