/*
 * Left-hand detail panel for a chip item to be combined. It shows the icon, the held versus needed
 * chip count, the combine price and the result, and colors any shortfall red. setshow(true)
 * redraws from the item property before activating the panel, so item must be set first; Start
 * hides the panel. Awake publishes the static instance for other panels to reach.
 */
using UnityEngine;

public class UICombineShowPanel : MonoBehaviour
{
    public GameObject leftshowpanel;
    public UISprite Icon;
    public UIWidget IconColor;
    public UILabel itemName;
    public UILabel itemNum;
    public UILabel Details;
    public UILabel dissatisfy;
    public GameObject Explain;

    public InvGameItem item { get; set; }

    public static UICombineShowPanel mInstance;
    public static UICombineShowPanel Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }

    void Start()
    {
        setshow(false);
    }

    /// <summary>
    /// Showing the panel first refreshes its contents, while hiding it leaves them as they are;
    /// SetActive is called only when the state changes.
    /// </summary>
    public void setshow(bool b)
    {
        if (b)
        {
            setdata(item);
        }

        if (leftshowpanel.activeSelf != b)
        {
            leftshowpanel.SetActive(b);
        }
    }

    public void setdata(InvGameItem Item)
    {
        // A null item leaves the previous contents on screen.
        if (Item != null)
        {
            Icon.atlas = Item.baseItem.iconAtlas;
            Icon.spriteName = Item.baseItem.iconName;
            Icon.MakePixelPerfect();
            IconColor.color = (Item != null) ? (Item.baseItem.iconColor) : Color.white;
            if (Item != null)
            {
                IconColor.enabled = true;
            }
            else
            {
                IconColor.enabled = false;
            }

            itemName.text = Item.nameHtml;

            //拥有的碎片数量和需要的碎片数量
            int haveNum = Hero.MyHero.HeroBackpack.GetItemAmount(Item.baseItem.uid);
            // Counts come from the hero backpack by base item uid and are compared with
            // UIFixCalculate's need: e.g. 3 held of 10 needed shows '3/10' in red with the
            // missing-chips notice.
            int needNum = UIFixCalculate.Instance.GetNeedChipNum(Item);
            if (haveNum < needNum)
            {
                // The [ed1c24] prefix is an NGUI color tag that tints the text after it.
                itemNum.text = "[ed1c24]" + haveNum.ToString() + "/" + needNum.ToString();
                dissatisfy.text = "[ed1c24]" + GameConfig.GetString("LBL_UNFULLFILLCHIP");
            }
            else
            {
                itemNum.text = haveNum.ToString() + "/" + needNum.ToString();
                dissatisfy.text = string.Empty;
            }

            //合成价格
            Details.text = string.Empty;
            Details.text += GameConfig.GetString("LBL_COMBINEPRICE") + "\n";
            // Type 102 items are priced in Gold; types 114 and 115 are priced in VipGold and
            // labeled with the diamond string.
            if (Item.GetItemType() == 102)
            {
                if (UIFixCalculate.Instance.GetEquipChipCombinePrice(Item) > Hero.MyHero.Gold)
                {
                    Details.text += "[ed1c24]" + UIFixCalculate.Instance.GetEquipChipCombinePrice(Item).ToString() + "[-]\n";
                    // When the price exceeds the hero's funds, dissatisfy is overwritten with the
                    // money message, replacing any chip message set above.
                    dissatisfy.text = "[ed1c24]" + GameConfig.GetString("LBL_UNFULLFILLMONEY");
                }
                else
                {
                    Details.text += "[f6ff00]" + UIFixCalculate.Instance.GetEquipChipCombinePrice(Item).ToString() + "G[-]\n";
                }
            }
            else if (Item.GetItemType() == 114 || Item.GetItemType() == 115)
            {
                if (UIFixCalculate.Instance.GetWingChipCombinePrice(Item) > Hero.MyHero.VipGold)
                {
                    Details.text += "[ed1c24]" + UIFixCalculate.Instance.GetWingChipCombinePrice(Item).ToString() + GameConfig.GetString("LBL_DIAMOND") + "[-]\n";
                    dissatisfy.text = "[ed1c24]" + GameConfig.GetString("LBL_UNFULLFILLMONEY");
                }
                else
                {
                    Details.text += "[f6ff00]" + UIFixCalculate.Instance.GetWingChipCombinePrice(Item).ToString() + GameConfig.GetString("LBL_DIAMOND") + "[-]\n";
                }
            }

            //合成结果
            Details.text += GameConfig.GetString("LBL_COMBINERESULT") + ": \n";
            // The result line shows level and quality for type 102, and quality plus a wing or
            // fashion label for 114 and 115; other types get only the heading.
            if (Item.GetItemType() == 102)
            {
                Details.text += "[f6ff00]" + UIFixCalculate.Instance.GetCombineEquipLV(Item);
                Details.text += UIFixCalculate.Instance.GetCombineQuality(Item);
                Details.text += GameConfig.GetString("LBL_EQUIP");
            }
            else if (Item.GetItemType() == 114)
            {
                Details.text += "[f6ff00]" + UIFixCalculate.Instance.GetCombineQuality(Item) + GameConfig.GetString("LBL_WING");
            }
            else if (Item.GetItemType() == 115)
            {
                Details.text += "[f6ff00]" + UIFixCalculate.Instance.GetCombineQuality(Item) + GameConfig.GetString("LBL_FASHION");
            }
        }
    }
}
