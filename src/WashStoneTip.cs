/*
 * Fills the wash-scroll tip: the scroll icon, the owned count and the wash price. Each activation
 * toggles ischecked and redraws. While ischecked is set and at least one scroll is owned, the
 * price shows as 0. Otherwise the price comes from WashCalculate for the enhance panel's kItem.
 */
using UnityEngine;

/// <summary>
/// 左边UI界面上的洗练卷轴提示
/// </summary>
public class WashStoneTip : MonoBehaviour
{

    public static WashStoneTip mInstance;
    /// <summary>
    /// Item ID of the scroll whose icon and count are displayed.
    /// </summary>
    private const int EIT_WashSTONE = 480002;
    public UISprite Icon;
    public UILabel Num;
    public UILabel Price;

    public static WashStoneTip Instace
    {
        get
        {
            return mInstance;
        }
    }
    void Awake()
    {
        mInstance = this;
        ischecked = false;
    }

    public InvGameItem tItem { get; set; }

    public bool ischecked { get; set; }
    /// <summary>
    /// Shows the scroll and its count, and the price of washing the selected item.
    /// </summary>
    public void setData()
    {
        ItemBase iteminfo = GameConfig.Instance.ItemDatabase.FindItemByID(EIT_WashSTONE);
        // A new InvGameItem is built only to read the base item's icon and uid.
        InvGameItem item = new InvGameItem(InvGameItem.GetItemUID(), iteminfo);
        Icon.atlas = item.baseItem.iconAtlas;
        Icon.spriteName = item.baseItem.iconName;
        Icon.MakePixelPerfect();
        // The count is shown against one needed, as in "3/1".
        Num.text = Hero.MyHero.HeroBackpack.GetItemAmount(item.baseItem.uid).ToString() + "/1";
        if (ischecked && Hero.MyHero.HeroBackpack.GetItemAmount(item.baseItem.uid) >= 1)
        {
            Price.text = GameConfig.GetString("LBL_IDENTIFYRESULT") + " [c81919]0[-]";
        }
        else
        {
            // GetWashyPrice sets iscoins, so the currency is chosen after it.
            int price = WashCalculate.Instance.GetWashyPrice(UIEnhancePanel.Instance.kItem);
            if (WashCalculate.Instance.iscoins)
                Price.text = GameConfig.GetString("LBL_IDENTIFYRESULT") + price.ToString() + GameConfig.GetString("LBL_MONEY");
            else
                Price.text = GameConfig.GetString("LBL_IDENTIFYRESULT") + price.ToString() + GameConfig.GetString("LBL_DIAMOND");
        }
    }
    void OnActivate()
    {
        // Every activation message flips the flag, so the displayed price alternates with each
        // one.
        ischecked = !ischecked;
        setData();
    }

}
