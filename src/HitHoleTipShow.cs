/*
 * Drives the hole-making tip panel: it shows two helper items with the hero's held count of each,
 * lets the player switch the use of each on or off, and recomputes the success and price labels.
 * SetIcon1 and SetIcon2 fill the item displays, while Icon1 and Icon2 toggle the use flags and
 * call SetData. SetData reads the equipment held by UIInsetStonePanel and leaves its results in
 * the CheckUseIcon, iscoins and enoughtprice properties for other code to read.
 */
using UnityEngine;

/// <summary>
/// 打孔提示面板
/// </summary>
public class HitHoleTipShow : MonoBehaviour 
{
    /// <summary>
    /// ITEM_UID
    /// </summary>
    private const int item1_UID = 440001;
    private const int item2_UID = 480003;
    /// <summary>
    /// Set in Awake. The static Instance returns the panel assigned last.
    /// </summary>
    public static HitHoleTipShow mInstance;

    public static HitHoleTipShow Instance { get { return mInstance; } }
    
		
	void Awake() 
	{
        mInstance = this;
        // Both helper items start switched on, so they are used whenever the hero holds them until
        // the player toggles them off.
        UseIcon1 = true;
        UseIcon2 = true;
        coins.enabled = false;
        diamond.enabled = false;
	}

    public int Getitem1_UID()
    {
        return item1_UID;
    }

    public int Getitem2_UID()
    {
        return item2_UID;
    }


    /// <summary>
    /// 是否符合条件
    /// </summary>
    public bool CheckUseIcon1
    {
        get;
        set;
    }
    //符合条件
    public bool CheckUseIcon2
    {
        get;
        set;
    }
    public bool UseIcon1
    {
        get;
        set;
    }
    public bool UseIcon2
    {
        get;
        set;
    }
    /// <summary>
    /// True when SetData found a gold price and false for a diamond price. SetData resets it to
    /// true before looking.
    /// </summary>
    public bool iscoins
    {
        get;
        set;
    }
    /// <summary>
    /// True when the hero's gold or diamond balance covers the computed price. False when no
    /// equipment is chosen.
    /// </summary>
    public bool enoughtprice
    {
        get;
        set;
    }

    public UIWidget IconColor1;
    public UISprite icon1;
    public UILabel ItemNum1;
    public UILabel ItemName1;
    public UIWidget IconColor2;
    public UISprite icon2;
    public UILabel ItemNum2;
    public UILabel ItemName2;
    public UILabel basesuccess;
    public UILabel addsuccess;
    public UILabel finalsuccess;
    public UILabel price;
    public UISprite coins;
    public UISprite diamond;
    public UISprite m_Check1;
    public UISprite m_Check2;

    /// <summary>
    /// 设置Icon1
    /// </summary>
    public void SetIcon1()
    {
        ItemBase hitHoleBase = GameConfig.Instance.ItemDatabase.FindItemByID(item1_UID);
        InvGameItem item = new InvGameItem(InvGameItem.GetItemUID(), hitHoleBase);
        IconColor1.color = item != null ? item.ItemColor : Color.white;

        if (item != null)
        {
            IconColor1.enabled = true;
        }
        else
        {
            IconColor1.enabled = false;
        }

        // The icon is drawn only when both the base item and its atlas are found.
        if (hitHoleBase == null || hitHoleBase.iconAtlas == null)
        {
            icon1.enabled = false;
        }
        else
        {
            icon1.atlas = item.baseItem.iconAtlas;
            icon1.spriteName = item.baseItem.iconName;
            icon1.enabled = true;
            icon1.MakePixelPerfect();
        }

        // The hero needs at least one of this item. Then the count shows as "n/1" with the check
        // mark. Below one, the text gets an NGUI color tag prefix and the check mark is hidden.
        if (Hero.MyHero.HeroBackpack.GetItemAmount(item1_UID) >= 1)
        {
            ItemNum1.text = Hero.MyHero.HeroBackpack.GetItemAmount(item1_UID).ToString() + "/1";
            m_Check1.enabled = true;
        }
        else
        {
            ItemNum1.text = "[ff0000]"+Hero.MyHero.HeroBackpack.GetItemAmount(item1_UID).ToString() + "/1";
            m_Check1.enabled = false;
        }

        ItemName1.text = item.nameHtml;
    }

    /// <summary>
    /// 设置icon2
    /// </summary>
    public void SetIcon2()
    {
        ItemBase hitholeBase = GameConfig.Instance.ItemDatabase.FindItemByID(item2_UID);
        InvGameItem item = new InvGameItem(InvGameItem.GetItemUID(), hitholeBase);
        IconColor2.color = item != null ? item.ItemColor : Color.white;

        if (item != null)
        {
            IconColor2.enabled = true;
        }
        else
        {
            IconColor2.enabled = false;
        }

        if (hitholeBase == null || hitholeBase.iconAtlas == null)
        {
            icon2.enabled = false;
        }
        else
        {
            icon2.atlas = item.baseItem.iconAtlas;
            icon2.spriteName = item.baseItem.iconName;
            icon2.enabled = true;
            icon2.MakePixelPerfect();
        }

        if (Hero.MyHero.HeroBackpack.GetItemAmount(item2_UID) >= 1)
        {
            ItemNum2.text = Hero.MyHero.HeroBackpack.GetItemAmount(item2_UID).ToString() + "/1";
            m_Check2.enabled = true;
        }
        else
        {
            ItemNum2.text = "[ff0000]" + Hero.MyHero.HeroBackpack.GetItemAmount(item2_UID).ToString() + "/1";
            m_Check2.enabled = false;
        }

        ItemName2.text = item.nameHtml;
    }

    private void Icon1()
    {
        // Flipping the flag alone would leave the labels unchanged, so SetData runs right after.
        UseIcon1 = !UseIcon1;
        SetData();
    }

    private void Icon2()
    {
        UseIcon2 = !UseIcon2;
        SetData();
    }

    public void SetData()
    {
        // Both result flags are cleared first, so a flag is true only when this call finds that
        // item held and switched on.
        CheckUseIcon1 = false;
        CheckUseIcon2 = false;

        //BV保护道具和保底道具 
        if (Hero.MyHero.HeroBackpack.GetItemAmount(item1_UID) >= 1 && UseIcon1)
        {
            // With the first item held and switched on, the added success shows 100%; otherwise it
            // shows 0%.
            addsuccess.text = GameConfig.GetString("EIS_SMELT_STONE")+" :  100%";
            CheckUseIcon1 = true;
        }
        else
        {
            addsuccess.text = GameConfig.GetString("EIS_SMELT_STONE")+" :  0%";
			CheckUseIcon1 = false;
        }

        iscoins = true;
        enoughtprice = false;
        // With no equipment chosen, the success and price labels keep their earlier text, and the
        // hero counts as unable to pay.
        if (UIInsetStonePanel.Instance.kItem_equip != null)
        {
            basesuccess.text=GameConfig.GetString("LBL_BASESUCCESS") + "[60b800]" + InsetStoneCalCulate.Instance.GetBaseSuccess(UIInsetStonePanel.Instance.kItem_equip);
            finalsuccess.text=GameConfig.GetString("LBL_FINALSUCCESS") + "[60b800]" + InsetStoneCalCulate.Instance.GetFinalSuccess(UIInsetStonePanel.Instance.kItem_equip);

            //可以使用金币
            int hitholePrice = 0;
            // GetHitHolePrice fills hitholePrice in both cases, and its result picks the currency.
            // True means gold, checked against Gold. False means diamonds, checked against
            // VipGold.
            if (InsetStoneCalCulate.Instance.GetHitHolePrice(UIInsetStonePanel.Instance.kItem_equip, out hitholePrice))
            {
                coins.enabled = true;
                diamond.enabled = false;
                price.text = hitholePrice.ToString();
                iscoins = true;
                if (hitholePrice <= Hero.MyHero.Gold)
                {
                    enoughtprice = true;
                }
                else
                {
                    enoughtprice = false;
                }

                // When the second item is held and switched on, the price label shows 0, yet
                // enoughtprice still reflects whether the full price is affordable.
                if (Hero.MyHero.HeroBackpack.GetItemAmount(item2_UID) >= 1 && UseIcon2)
                {
                    price.text = "0";
                    CheckUseIcon2 = true;
                }
                else
                {
                    CheckUseIcon2 = false;
                }
            }
            else if(!InsetStoneCalCulate.Instance.GetHitHolePrice(UIInsetStonePanel.Instance.kItem_equip,out hitholePrice))
            {
                coins.enabled = false;
                diamond.enabled = true;
                iscoins = false;
                price.text = hitholePrice.ToString();
                if (hitholePrice <= Hero.MyHero.VipGold)
                {
                    enoughtprice = true;
                }
                else
                {
                    enoughtprice = false;
                }

                if (Hero.MyHero.HeroBackpack.GetItemAmount(item2_UID) >= 1 && UseIcon2)
                {
                    price.text = "0";
                    CheckUseIcon2 = true;
                }
                else
                {
                    CheckUseIcon2 = false;
                }
            }
        }
    }
}
