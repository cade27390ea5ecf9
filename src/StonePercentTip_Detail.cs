using UnityEngine;

/// <summary>
/// The enhance tab's stone tip: the chances of the enhance with no stone, with the luck stone
/// (440001) and with the guard stone (470001), and the player's choice of the stones to use. Its
/// price flags follow the item EnhanceCalculate last worked out, the one in the hole.
/// </summary>
public class StonePercentTip_Detail : MonoBehaviour
{
    public static StonePercentTip_Detail Instance;

    public UISprite Icon1;
    public UILabel lbl_Num1;
    public UISprite Icon2;
    public UILabel lbl_Num2;
    public UILabel lbl_BaseSuccess;
    public UILabel lbl_FinalSuccess;
    public UILabel lbl_DownSuccess;

    /// <summary>
    /// The player's choice of the luck stone, and of the guard stone.
    /// </summary>
    public bool CheckUseIcon1;
    public bool CheckUseIcon2;

    public bool UseIcon1
    {
        get { return CheckUseIcon1; }
    }

    public bool UseIcon2
    {
        get { return CheckUseIcon2; }
    }

    public bool iscoins
    {
        get { return EnhanceCalculate.Instance.isCoins; }
    }

    public bool enoughtprice
    {
        get
        {
            EnhanceCalculate calculate = EnhanceCalculate.Instance;
            return calculate.isCoins ? Hero.MyHero.Gold >= calculate.coins_price : Hero.MyHero.VipGold >= calculate.Diamond_price;
        }
    }

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetIcon1()
    {
        SetIcon(Icon1, lbl_Num1, EnhanceCalculate.smallstoneUID);
    }

    public void SetIcon2()
    {
        SetIcon(Icon2, lbl_Num2, 470001);
    }

    public void SetData()
    {
        InvGameItem item = UIEnhancePanel.Instance.kItem;
        lbl_BaseSuccess.text = EnhanceCalculate.Instance.GetBaseSuccess(item);
        lbl_FinalSuccess.text = EnhanceCalculate.Instance.GetFinalSuccess(item);
        lbl_DownSuccess.text = EnhanceCalculate.Instance.GetDownSuccess(item);
    }

    /// <summary>
    /// The luck stone's check box: a stone the bag lacks can't be chosen.
    /// </summary>
    void OnActivateIcon1()
    {
        CheckUseIcon1 = !CheckUseIcon1 && Hero.MyHero.HeroBackpack.GetItemAmount(EnhanceCalculate.smallstoneUID) >= 1;
        SetData();
    }

    void OnActivateIcon2()
    {
        CheckUseIcon2 = !CheckUseIcon2 && Hero.MyHero.HeroBackpack.GetItemAmount(470001) >= 1;
        SetData();
    }

    private void SetIcon(UISprite icon, UILabel num, int baseID)
    {
        ItemBase stone = GameConfig.Instance.ItemDatabase.FindItemByID(baseID);
        icon.atlas = stone.iconAtlas;
        icon.spriteName = stone.iconName;
        num.text = Hero.MyHero.HeroBackpack.GetItemAmount(baseID) + "/1";
    }
}
