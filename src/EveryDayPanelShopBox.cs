/*
 * Shows the single daily shop offer held by EveryDayPanelShopData: icon, name, count, old and
 * current price, and the player's VipGold. setInfo redraws everything from that shared data on
 * each enable, and EveryDayPanelShopData calls it through the static instance after loading an
 * offer or finishing a purchase. While the box exists it listens to the hero's attribute event to
 * keep the VipGold label current.
 */
using UnityEngine;

public class EveryDayPanelShopBox : MonoBehaviour {
    public UISprite icon;
    public UIWidget background;
    public UILabel labelName;
    public UILabel labelNum;
    public UILabel labelNow;
    public UILabel labelLast;
    public UILabel buttonLabel;
    public UILabel vipGold;

    public GameObject openSprite;
    public GameObject closeSprite;

    public GameObject shopPanel;

    public static EveryDayPanelShopBox instance = null;

    void Start()
    {
        instance = this;
        // OffLineExp's handler is subscribed here as well. OnDestroy removes both with new
        // delegates, which works because delegate removal matches on target and method.
        Hero.MyHero.onAttrDataChanged += new Hero.OnAttrDataChanged(HandleHeroMyHeroonAttrDataChanged);
        Hero.MyHero.onAttrDataChanged += new Hero.OnAttrDataChanged(OffLineExp.HandleHeroMyHeroonAttrDataChanged);
    }

    void HandleHeroMyHeroonAttrDataChanged(Hero.E_ATTR_DATA type)
    {
        if (type == Hero.E_ATTR_DATA.VIPGOLD)
        {
            vipGold.text = Hero.MyHero.VipGold.ToString();
        }
    }
    void OnDestroy()
    {
        instance = null;
        Hero.MyHero.onAttrDataChanged -= new Hero.OnAttrDataChanged(HandleHeroMyHeroonAttrDataChanged);
        Hero.MyHero.onAttrDataChanged -= new Hero.OnAttrDataChanged(OffLineExp.HandleHeroMyHeroonAttrDataChanged);
    }

    void OnEnable()
    {
        setInfo();
    }

    public void setInfo()
    {

        ItemBase item = EveryDayPanelShopData.instance.shopItem.item;
        // With no item loaded, the icon part is left as it was, but the count, prices and VipGold
        // are still written.
        if (item != null)
        {
            shopPanel.SetActive(true);
            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.MakePixelPerfect();
            labelName.text = item.name;
            if (background != null)
                background.color = (item != null) ? item.iconColor : Color.white;
        }
        labelNum.text = EveryDayPanelShopData.instance.shopItem.num.ToString();

        labelNow.text = EveryDayPanelShopData.instance.nowPrice.ToString();
        labelLast.text = EveryDayPanelShopData.instance.lastPrice.ToString();
        vipGold.text = Hero.MyHero.VipGold.ToString();
        // A negative index means nothing can be bought, either before an offer arrives or after a
        // successful purchase; the button then shows the bought text and the closed sprite.
        if (EveryDayPanelShopData.instance.index < 0)
        {
            buttonLabel.text = GameConfig.GetString("BUY_Already");
            openSprite.SetActive(false);
            closeSprite.SetActive(true);
 
        }
        else
        {
            buttonLabel.text = GameConfig.GetString("UIBUY");
            openSprite.SetActive(true);
            closeSprite.SetActive(false);
        }
    }
}
