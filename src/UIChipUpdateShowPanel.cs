using UnityEngine;

/// <summary>
/// The left side of a fragment upgrade tab T: the fragment, how many the upgrade takes of those
/// held, its price in coins and the fragment it gives.
/// </summary>
public abstract class UIChipUpdateShowPanel<T> : MonoBehaviour where T : UIChipUpdateShowPanel<T>
{
    public static T Instance;
    public GameObject leftshowpanel;
    public GameObject Explain;
    public UISprite Icon;
    public UILabel itemName;
    public UILabel itemNum;
    public UILabel Details;

    protected abstract int NeedNum(InvGameItem item);
    protected abstract int Price(InvGameItem item);
    protected abstract string NextName(InvGameItem item);

    void Awake()
    {
        Instance = (T)this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void setdata(InvGameItem item)
    {
        leftshowpanel.SetActive(true);
        Explain.SetActive(false);
        Icon.atlas = item.baseItem.iconAtlas;
        Icon.spriteName = item.baseItem.iconName;
        itemName.text = item.nameHtml;
        int have = Hero.MyHero.HeroBackpack.GetItemAmount(item.baseItem.uid);
        int need = NeedNum(item);
        itemNum.text = (have < need ? "[ed1c24]" : string.Empty) + have + "/" + need;
        Details.text = Price(item) + GameConfig.GetString("LBL_MONEY") + "\n" + GameConfig.GetString("LBL_COMBINERESULT") + ": " + NextName(item);
    }
}
