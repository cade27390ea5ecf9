/*
 * Fills the left side of the gem combine tab. Initialize shows the explanation and hides the
 * details. setdata writes the gem's icon and name, the next gem's name and the combine price, all
 * from InsetStoneCalCulate; it does not switch the two views itself.
 */
using UnityEngine;

/// <summary>
/// The left side of the gem combine tab: the selected gem, the gem it combines into and the price.
/// </summary>
public class UIStoneCombineLeftshow : MonoBehaviour
{
    public static UIStoneCombineLeftshow Instance;
    public GameObject leftshowpanel;
    public GameObject Explain;
    public UISprite Icon;
    public UILabel itemName;
    public UILabel nextName;
    public UILabel price;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void Initialize()
    {
        leftshowpanel.SetActive(false);
        Explain.SetActive(true);
    }

    public void setdata(InvGameItem item)
    {
        Icon.atlas = item.baseItem.iconAtlas;
        Icon.spriteName = item.baseItem.iconName;
        itemName.text = item.nameHtml;
        InvGameItem next = InsetStoneCalCulate.Instance.GetUplevelItem(item);
        // Left empty when GetUplevelItem finds no next gem.
        nextName.text = next != null ? next.nameHtml : string.Empty;
        int nPrice;
        // The result picks the currency: 500 with true reads 500 plus the LBL_MONEY text, with
        // false plus LBL_DIAMOND.
        bool bCoins = InsetStoneCalCulate.Instance.GetStoneCombinePrice(item, out nPrice);
        price.text = nPrice + GameConfig.GetString(bCoins ? "LBL_MONEY" : "LBL_DIAMOND");
    }
}
