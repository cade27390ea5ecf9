/*
 * Drives a draw screen with three panels (begin, draw, result), switched by GameUIGaQia.SetStatus,
 * with buttons routed through ButtonGaqia and icons built from GameConfig tables. Choosing a tier
 * sets ChooseType and GaqiaType, which prices, big-icon lists and RequestGaqia all read. A search
 * checks the price against VipGold, raises the mask, clears Result_Item and sends a request.
 * UseMask(true) starts a timed pot animation in Update that shuffles CenterIcon, then shows the
 * granted item and opens the result panel three seconds later. GameUIGaQia and CenterIcon are
 * reached through static instances set in Awake.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Shows one prize from the chosen tier's big-prize list; IconNum is 1-based, and zero or less
/// hides all three parts.
/// </summary>
public class BigIconTemplate : MonoBehaviour
{
    public UISprite quality;
    public UISprite Icon;
    public UILabel Num;
    public int IconNum;
    public InvGameItem kItem { get; set; }

    void OnEnable()
    {
        // Runs on every enable, so the icon follows whichever tier was chosen since it was last
        // shown.
        this.SetDate();
    }

    public void SetDate()
    {
        if (IconNum > 0)
        {
            SetIcon(IconNum);
        }
        else 
        {
            quality.enabled = false;
            Icon.enabled = false;
            Num.enabled = false;
        }
    }

    void SetIcon(int index)
    {
        // Replaced when ChooseType matches a tier; IconNum 1 reads element 0 of that tier's list.
        GaqiaBigManagerBase manager = new GaqiaBigManagerBase();

        if (GameUIGaQia.Instance.ChooseType == GameUIGaQia.Gaqia_Choose.Copper)
        {
            manager = GameConfig.Instance.GaqiabigDB.GetCopperList()[index-1];
        }
        else if (GameUIGaQia.Instance.ChooseType == GameUIGaQia.Gaqia_Choose.Silver)
        {
            manager = GameConfig.Instance.GaqiabigDB.GetSilverList()[index-1];
        }
        else if (GameUIGaQia.Instance.ChooseType == GameUIGaQia.Gaqia_Choose.Gold)
        {
            manager = GameConfig.Instance.GaqiabigDB.GetGoldList()[index-1];
        }



        if (manager != null)
        {
            ItemBase itembase = GameConfig.Instance.ItemDatabase.FindItemByID(manager.UID);

            // kItem is built before the atlas check, so a click opens details even if the icon
            // stayed hidden.
            kItem = InvGameItem.createNewItem(itembase.uid, 0, false);
            Icon.atlas = itembase.iconAtlas;

            if (Icon.atlas!=null)
            {
                Icon.spriteName = itembase.iconName;
                Icon.MakePixelPerfect();
                quality.color = Tools.GetColorByQuality(itembase.quality);
                Num.text = string.Empty;
                quality.enabled = true;
                Icon.enabled = true;
                Num.enabled = true;
            }
        }
    }

    void OnClick()
    {
        // kItem stays null until SetIcon builds an item, so clicks on empty slots do nothing.
        if (kItem != null)
        {
            GameUIGaQia.Instance.Show_FormDetailInfo();
            GameUIGaQia.Instance.boUIEquipProperty.ShowItemDetails(kItem, true);
        }
    }
}

/// <summary>
/// Routes a click to GameUIGaQia or the main menu according to Btntype, which is set per button in
/// the scene.
/// </summary>
public class ButtonGaqia : MonoBehaviour
{
    public enum BtnGaqia
    {
        none,
        closeBeginPanel ,
        chooseCopper,
        chooseSilver,
        chooseGold,
        closeResultPanel,
        closeGaqiaPanel,
        searchingOne,
        searchingTen,
        searchingFifty,
        btnPrev,
        btnDown
    }

    public BtnGaqia Btntype = BtnGaqia.none;    

	void Start ()
    {
	
	}

    void OnClick()
    {
        switch (Btntype)
        {
            // Both close buttons switch the main menu to the public zone state.
            case BtnGaqia.closeBeginPanel:
            case BtnGaqia.closeGaqiaPanel:
                GameUIMainMenu.Instance.SetCurStatue(GameUIMainMenu.E_UISTATUS.E_PUBLICZONE);
                break;
            case BtnGaqia.chooseCopper:
                GameUIGaQia.Instance.ChooseCopper();
                break;
            case BtnGaqia.chooseSilver:
                GameUIGaQia.Instance.ChooseSilver();
                break;
            case BtnGaqia.chooseGold:
                GameUIGaQia.Instance.ChooseGold();
                break;
            // Going back to the draw panel re-reads the trough and prices for the current tier.
            case BtnGaqia.closeResultPanel:
                GameUIGaQia.Instance.SetStatus(GameUIGaQia.GaqiaPanelType.gaqia_panel);
                break;
            case BtnGaqia.searchingOne:
                GameUIGaQia.Instance.SearchingOne();
                break;
            case BtnGaqia.searchingTen:
                GameUIGaQia.Instance.SearchingTen();
                break;
            case BtnGaqia.searchingFifty:
                GameUIGaQia.Instance.SearchingFifty();
                break;
            case BtnGaqia.btnPrev:
                GameUIGaQia.Instance.PrevPageOfItemList();
                break;
            case BtnGaqia.btnDown:
                GameUIGaQia.Instance.NextPageOfItemList();
                break;
            // A button left at none reports its missing type in a message box.
            case BtnGaqia.none:
                GameUIMessageBox.DoMessageOKBox("Gaqia Button didn't get a type!", null);
                break;
            default:
                break;
        }
    }
}

/// <summary>
/// Central icon of the draw panel: it shows random prizes while the pot shakes and the granted item
/// afterwards. GameUIGaQia.Update reads ItemUID/ItemCount and the IsBig_ pair when the animation
/// ends; a positive big UID takes precedence.
/// </summary>
public class CenterIcon : MonoBehaviour
{
    public UISprite quality;
    public UISprite Icon;
    public UILabel Num;
    public UISprite background;
    /// <summary>
    /// Set in Awake; the most recently awakened instance is the one reached through Instace.
    /// </summary>
    public static CenterIcon mInstance;
    List<GaqiaSmallManagerBase> temp_Icons = new List<GaqiaSmallManagerBase>();

    public static CenterIcon Instace
    {
        get { return mInstance; }
    }

    public int ItemUID
    {
        get;set;
    }

    public int ItemCount
    {
        get;set;
    }


    public int IsBig_ItemUID
    {
        get;set;
    }

    public int IsBig_ItemCount
    {
        get;set;
    }

    public byte IsBigIcon
    {
        get; set;
    }

    void Awake()
    {
        mInstance = this;
    }

    void OnEnable()
    {
        // Clears the result fields and hides the icon before a new draw can fill them.
        this.Inisialize();

        temp_Icons.Clear();

        // Shuffle pool: entries 0 to 7 of the copper, silver and gold small lists, interleaved, 24
        // in all; each list needs at least eight entries.
        for (int i = 0; i < 8; i++)
        {
            temp_Icons.Add(GameConfig.Instance.GaqiasmallDB.GetCopperList()[i]);
            temp_Icons.Add(GameConfig.Instance.GaqiasmallDB.GetSilverList()[i]);
            temp_Icons.Add(GameConfig.Instance.GaqiasmallDB.GetGoldList()[i]);
        }
    }

    public void randomSet()
    {
        if (temp_Icons.Count > 0)
        {
            // Integer Range excludes the upper bound, so index stays within 0..Count-1.
            int index = UnityEngine.Random.Range(0, temp_Icons.Count);

            ItemBase itembase = GameConfig.Instance.ItemDatabase.FindItemByID(temp_Icons[index].UID);

            Icon.atlas = itembase.iconAtlas;

            if (Icon.atlas != null)
            {
                Icon.spriteName = itembase.iconName;
                Icon.MakePixelPerfect();
                // The quality here is random in 0..4 and only tints the frame; it does not come
                // from the item.
                int Quality = UnityEngine.Random.Range(0, 5);
                
                quality.color = Tools.GetColorByQuality(Quality);
                Num.text = string.Empty;
                quality.enabled = true;
                Icon.enabled = true;
                Num.enabled = true;
                background.enabled = true;
            }
        }
    }

    /// <summary>
    /// Shows the real item with its own quality; a count of zero or less leaves the number blank.
    /// </summary>
    public void ComfirmSet(int UID,int count)
    {
        ItemBase itembase = GameConfig.Instance.ItemDatabase.FindItemByID(UID);

        Icon.atlas = itembase.iconAtlas;

        if (Icon.atlas != null)
        {
            Icon.spriteName = itembase.iconName;
            Icon.MakePixelPerfect();
            quality.color = Tools.GetColorByQuality(itembase.quality);
            if(count>0)
            {
                Num.text = count.ToString();
            }
            else
            {
                Num.text = string.Empty;
            }
                        
            quality.enabled = true;
            Icon.enabled = true;
            Num.enabled = true;

            background.enabled = true;
        }
    }

    void Inisialize()
    {
        ItemUID = 0;
        ItemCount = 0;

        IsBig_ItemUID = 0;
        IsBig_ItemCount = 0;
        IsBigIcon = 0;

        quality.enabled = false;
        Icon.enabled = false;
        background.enabled = false;
        // Num is cleared but stays enabled.
        Num.text = string.Empty;
    }

}

public class GameUIGaQia : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; BigIconTemplate, ButtonGaqia and GaqiaBtnColor reach this screen through
    /// Instance.
    /// </summary>
    public static GameUIGaQia mInstance;

	public enum GaqiaPanelType
	{
		begin_panel,
		gaqia_panel,
		result_panel,
	}

    public enum Gaqia_Choose
    {
        Copper,
        Silver,
        Gold,
    }

    public GameObject UIRoot;
	public GameObject GaqiaPanel;
	public GameObject BeginPanel;
	public GameObject ResultPanel;
    public GameObject GaqiaMask;
    public UILabel CopperCoins;
    public UILabel SilverCoins;
    public UILabel GoldCoins;
    public UILabel PlayerVIPGold;
    public SmallIconTemplate[] small_Icon;
    public BigIconTemplate[] big_Icon;
    public UISprite blood_trough;
    public HistoyScoreIcon[] history_Icon;
    public ResultIcon[] result_Icons;
    public GaqiaBtnColor[] gaqiabtncolor;
    public UISprite SearchingBar;
    /// <summary>
    /// Seconds left in the pot animation; Update counts it down while Start_Gaqia is true.
    /// </summary>
    float SwitchingTime = 0;
    public UISprite Pot;
    public UILabel Pages;
    public UILabel GaqiaTitle;
    bool switching = false;
    /// <summary>
    /// Interval between random centre-icon changes; shakingTime counts down to the next change.
    /// </summary>
    static float shaking_time = 0.1f;
    float shakingTime = 0;

    public UILabel searchingOne_price;
    public UILabel searchingTen_price;
    public UILabel searchingFifty_price;
    public UILabel searchPage;
    public UILabel lbl_SearchingOne;
    bool Start_Gaqia
    {
        get;set;
    }
    
    bool sendfirsttime
    {
        get; set;
    }

	/// <summary>
	/// Set to 1, 2 or 3 when a tier is chosen and used as price index GaqiaType - 1; being static,
	/// it persists across instances.
	/// </summary>
	static int GaqiaType
	{
		get; set;
	}

    public int CurResultPage
    {
        get;
        set;
    }
    public int MaxResultPage
    {
        get;
        set;
    }

    /// <summary>
    /// True when the tier's trough is full, which makes the next request rare; SetStatus recomputes
    /// the chosen tier's flag.
    /// </summary>
    public bool IsBigGaqia_copper
    {
        get;set;
    }
    public bool IsBigGaqia_silver
    {
        get;set;
    }
    public bool IsBigGaqia_gold
    {
        get;set;
    }
    public Gaqia_Choose ChooseType
    {
        get;set;
    }
    public GameObject Effect1;
    public GameObject Effect2;
    public UIEquipProperty boUIEquipProperty;
    public Transform FormDetailInfo;

    public List<KeyValuePair<string, int>> HistoryIcons = new List<KeyValuePair<string, int>>();
    /// <summary>
    /// In this class it is cleared before each request and counted for paging.
    /// </summary>
    public List<KeyValuePair<int, int>> Result_Item = new List<KeyValuePair<int, int>>();  

    public static GameUIGaQia Instance
    { 
         get
         {
             return mInstance;
         }

    }

    void Awake()
    {
        mInstance = this;
    }

    /// <summary>
    /// While SwitchingTime is positive, the pot tilts between -2 and 2 degrees and the centre icon
    /// changes every shaking_time seconds. Once time runs out, the pot3/pot4 sequence plays, the
    /// real item is shown and the result panel is scheduled.
    /// </summary>
    void Update()
    {
        if (Start_Gaqia)
        {
            if (SwitchingTime > 0)
            {
                SwitchingTime -= Time.deltaTime;


                // Flips every frame, so the tilt alternates per frame and its speed follows the
                // frame rate.
                switching = !switching;

                if (shakingTime > 0)
                {
                    shakingTime -= Time.deltaTime;
                }

                else
                {
                    CenterIcon.Instace.randomSet();
                    shakingTime = shaking_time;
                }

                if (switching)
                {

                    Pot.transform.localRotation = Quaternion.Euler(0, 0, -2);
                }
                else
                {
                    Pot.transform.localRotation = Quaternion.Euler(0, 0, 2);
                }

                // With the 5-second run from UseMask, pot1 shows for about 2 seconds and pot2
                // until 0.5 remain; below that the last sprite stays.
                if (SwitchingTime > 3)
                {
                    Pot.spriteName = "pot1";
                    Pot.transform.localPosition = Vector3.zero;
                    Pot.transform.localScale = new Vector3(90f,120f,0);
                }
                else if (SwitchingTime <= 3 && SwitchingTime >0.5)
                {
                    Pot.spriteName = "pot2";
                    Pot.transform.localPosition = Vector3.zero;
                    Pot.transform.localScale = new Vector3(90f,120f,0);
                }              
            }
            else
            {                                
                // pot3 is reapplied every 0.1 s until Pot4Show cancels it after 0.2 s, giving a
                // short pot3 flash before pot4.
                InvokeRepeating("Pot3repeating",0,0.1f);
                Invoke("Pot4Show",0.2f);
                SwitchingTime = 0;
                // Clearing the flag makes this branch run once per draw.
                Start_Gaqia = false;
                Invoke("ShowResultPanel", 3);

                // A big prize gets Effect2 and a normal one Effect1; with neither UID set, the
                // last random icon stays.
                if (CenterIcon.Instace.IsBig_ItemUID > 0)
                {
                    Effect2.SetActive(true);
                    CenterIcon.Instace.ComfirmSet(CenterIcon.Instace.IsBig_ItemUID, CenterIcon.Instace.IsBig_ItemCount);
                }
                else if (CenterIcon.Instace.ItemUID > 0)
                {
                    Effect1.SetActive(true);
                    CenterIcon.Instace.ComfirmSet(CenterIcon.Instace.ItemUID, CenterIcon.Instace.ItemCount);
                }
            }
        }
    }

    public void Show_FormDetailInfo()
    {
        if (FormDetailInfo != null)
        {
            FormDetailInfo.gameObject.SetActive(true);
        }
    }

    public void Hide_FormDetailInfo()
    {
        if (FormDetailInfo != null)
        {
            FormDetailInfo.gameObject.SetActive(false);
        }
    }

    void Pot4Show()
    { 
        CancelInvoke("Pot3repeating");
        Pot.spriteName = "pot4";
        Pot.transform.localPosition = new Vector3(0,-35,0);
        Pot.transform.localScale = new Vector3(130f,74,0);
        Pot.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    void Pot3repeating()
    {
        Pot.spriteName = "pot3";
        Pot.transform.localPosition = new Vector3(0,0,0);
        Pot.transform.localScale = new Vector3(90f,120f,0);
    }

    public void RefreshHistoryIcon()
    {
        if (history_Icon.Length > 0)
        {
            foreach (var each in history_Icon)
                each.RefreshIcon();
        }
    }

    public void SixSecond()
    {
        // Restarts the 6-second delay, so repeated calls push the refresh back instead of
        // stacking.
        CancelInvoke("RefreshHistoryIcon");
        Invoke("RefreshHistoryIcon", 6);
    }

    void ShowResultPanel()
    {
        Effect1.SetActive(false);
        Effect2.SetActive(false);
        SetStatus(GaqiaPanelType.result_panel);
    }

    public void NextPageOfItemList()
    {
        // Clamped to the last page, e.g. 12 results give 3 pages, so the page stops at index 2.
        CurResultPage = Mathf.Min(CurResultPage + 1, GetMaxSizeOfPage() - 1);
        RefreshPageItem();
    }

    public void PrevPageOfItemList()
    {
        CurResultPage = Mathf.Max(CurResultPage - 1, 0);
        RefreshPageItem();
    }

    public void RefreshPageItem()
    {
        RefreshPages();
        result_refresh();
    }

    public void result_refresh()
    {
        if (result_Icons.Length > 0)
        {
            foreach (var each in result_Icons)
                each.SetDate();
        }
    }

    public void RefreshePrice()
    {
        if (ChooseType == Gaqia_Choose.Copper)
        {
            // Price index 0, 1, 2 follows copper, silver, gold, matching GaqiaType - 1 in the
            // search methods.
            searchingOne_price.text = Gaqia_Price.m_gaqiaprice[0].m_priceOne.ToString();
            searchingTen_price.text = Gaqia_Price.m_gaqiaprice[0].m_priceTen.ToString();
            searchingFifty_price.text = Gaqia_Price.m_gaqiaprice[0].m_priceFifty.ToString();
        }
        else if (ChooseType == Gaqia_Choose.Silver)
        {
            searchingOne_price.text = Gaqia_Price.m_gaqiaprice[1].m_priceOne.ToString();
            searchingTen_price.text = Gaqia_Price.m_gaqiaprice[1].m_priceTen.ToString();
            searchingFifty_price.text = Gaqia_Price.m_gaqiaprice[1].m_priceFifty.ToString();
        }
        else if (ChooseType == Gaqia_Choose.Gold)
        {
            searchingOne_price.text = Gaqia_Price.m_gaqiaprice[2].m_priceOne.ToString();
            searchingTen_price.text = Gaqia_Price.m_gaqiaprice[2].m_priceTen.ToString();
            searchingFifty_price.text = Gaqia_Price.m_gaqiaprice[2].m_priceFifty.ToString();
        }
    }

    public void RefreshPages()
    {
        Pages.text = (CurResultPage + 1).ToString() + "/" + GetMaxSizeOfPage();
    }

    public int GetMaxSizeOfPage()
    {
        // Five results per page, rounded up, with at least one page: 0 gives 1, 5 gives 1, 12
        // gives 3.
        if (Result_Item.Count == 0)
        {
            return 1;
        }
        if (Result_Item.Count % 5 != 0)
        {
            return Result_Item.Count / 5 + 1;
        }
        return Result_Item.Count / 5;
    }

    void SetCoin()
    {
        CopperCoins.text = AwardData.Instance.GetCopperCoin();
        SilverCoins.text = AwardData.Instance.GetSilverCoin();
        GoldCoins.text = AwardData.Instance.GetGoldCoin();
        PlayerVIPGold.text = Hero.MyHero.VipGold.ToString();
    }

    void RefreshVIPGold(Hero.E_ATTR_DATA type)
    {
        // Only VIPGOLD changes update the label.
        if (type == Hero.E_ATTR_DATA.VIPGOLD)
        {
            PlayerVIPGold.text = Hero.MyHero.VipGold.ToString();
        }
    }

	// Use this for initialization
	void Start ()
    {
        Effect1.SetActive(false);
        Effect2.SetActive(false);
        
        Start_Gaqia = false;
        // These start true, but SetStatus recomputes the chosen tier's flag before any draw panel
        // shows.
        IsBigGaqia_copper = true;
        IsBigGaqia_silver = true;
        IsBigGaqia_gold = true;
        sendfirsttime = false;                
        // Hides UIRoot without a close message, because sendfirsttime is still false.
        SetShow(false);
        SetCoin();
        GaqiaMask.SetActive(false);
        // OnDestroy removes an equal delegate; it matches because delegate equality compares
        // target and method.
        Hero.MyHero.onAttrDataChanged += new Hero.OnAttrDataChanged(RefreshVIPGold);
	}

    void OnDestroy()
    {
        Hero.MyHero.onAttrDataChanged -= new Hero.OnAttrDataChanged(RefreshVIPGold);
    }

    public void SetShow(bool bValue)
    {
        // Acts only on a real change; closing sends UI_CLOSE only after an open was sent.
        if (UIRoot.activeSelf != bValue)
        {
            UIRoot.SetActive(bValue);

            if (bValue)
            {
                sendfirsttime = true;
                SetStatus(GaqiaPanelType.begin_panel);

                Dictionary<byte, object> data = new Dictionary<byte, object>();
                data.Add((byte)1, CODE_LOTTERY_PARAM.UI_OPEN);
                Game.Instance.SendToServer(Game.OP_LOTTERY, data, true);
                
            }
            else if (sendfirsttime)
            {      
                Dictionary<byte, object> data = new Dictionary<byte, object>();
                data.Add((byte)1, CODE_LOTTERY_PARAM.UI_CLOSE);
                Game.Instance.SendToServer(Game.OP_LOTTERY, data, true);
            }
        }
    }
    public void UseMask(bool bValue)
    {
        if (GaqiaMask.activeSelf != bValue)
        {
            GaqiaMask.SetActive(bValue);

            // Raising the mask starts a 5-second pot animation; the result panel lowers it again.
            if (bValue)
            {
                ShowEffectAnimation(5);
            }
        }
    }

    public void SetStatus(GaqiaPanelType type)
    {
        switch (type)
        {
            case GaqiaPanelType.begin_panel:
                {
                    BeginPanel.SetActive(true);
                    GaqiaPanel.SetActive(false);
                    ResultPanel.SetActive(false);
                }
                break;

            case GaqiaPanelType.gaqia_panel:
                {
                    BeginPanel.SetActive(false);
                    GaqiaPanel.SetActive(true);
                    ResultPanel.SetActive(false);
                    Pot.spriteName = "pot1";
                    Pot.transform.localPosition = Vector3.zero;
                    Pot.transform.localScale = new Vector3(90f,120f,0);

                    RefreshePrice();

                    if (ChooseType == Gaqia_Choose.Copper)
                    {
                        // A trough of 100 or more caps the bar at 100 and marks the next draw
                        // rare, which also greys the buttons.
                        if (Hero.MyHero.SearchingTroughCopper >= 100)
                        {
                            IsBigGaqia_copper = true;
                            RefreshSearchBar(100);
                        }
                        else
                        {
                            IsBigGaqia_copper = false;
                            RefreshSearchBar(Hero.MyHero.SearchingTroughCopper);
                        }
                        Setgaqiabuttoncolor(IsBigGaqia_copper);
                    }
                    else if (ChooseType == Gaqia_Choose.Silver)
                    {
                        if (Hero.MyHero.SearchingTroughSilver >= 100)
                        {
                            IsBigGaqia_silver = true;
                            RefreshSearchBar(100);
                        }
                        else
                        {
                            IsBigGaqia_silver = false;
                            RefreshSearchBar(Hero.MyHero.SearchingTroughSilver);
                        }
                        Setgaqiabuttoncolor(IsBigGaqia_silver);
                    }
                    else if (ChooseType == Gaqia_Choose.Gold)
                    {
                        if (Hero.MyHero.SearchingTroughGold >= 100)
                        {
                            IsBigGaqia_gold = true;
                            RefreshSearchBar(100);
                        }
                        else
                        {
                            IsBigGaqia_gold = false;
                            RefreshSearchBar(Hero.MyHero.SearchingTroughGold);
                        }
                        Setgaqiabuttoncolor(IsBigGaqia_gold);
                    }
                }
                break;

            case GaqiaPanelType.result_panel:
                BeginPanel.SetActive(false);
                GaqiaPanel.SetActive(false);
                ResultPanel.SetActive(true);
                UseMask(false);
                // The page resets to the first, and the items refresh one second later.
                CurResultPage = 0;
                RefreshPages();
                Invoke("RefreshPageItem", 1);
                break;
        }
    }

	public void ChooseCopper()
	{
        // 1/2/3 must match the copper/silver/gold order in the price table and in RequestGaqia.
        GaqiaType = 1;
        GaqiaTitle.text = GameConfig.GetString("Gaqia_COPPERBOX");
        ChooseType = Gaqia_Choose.Copper;
        SetStatus(GaqiaPanelType.gaqia_panel);
	}

	public void ChooseSilver()
	{
        GaqiaType = 2;
        GaqiaTitle.text = GameConfig.GetString("Gaqia_SILVERBOX");
        ChooseType = Gaqia_Choose.Silver;
        SetStatus(GaqiaPanelType.gaqia_panel);
	}

	public void ChooseGold()
	{
        GaqiaType = 3;
        GaqiaTitle.text = GameConfig.GetString("Gaqia_GOLDBOX");
        ChooseType = Gaqia_Choose.Gold;
        SetStatus(GaqiaPanelType.gaqia_panel);
	}

    void RequestGaqia(int type, int times)
    {
        // Key 1 carries the mode, key 2 the tier and key 3 the count code; the mode is
        // LOTTERY_RARE when the tier's flag is set.
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add((byte)2, (byte)type);
        data.Add((byte)3, (byte)times);
        if ((type == 1 && IsBigGaqia_copper) || (type == 2 && IsBigGaqia_silver) || (type ==3 && IsBigGaqia_gold))
        {
            data.Add((byte)1, CODE_LOTTERY_PARAM.LOTTERY_RARE);
        }
        else
        {
            data.Add((byte)1, CODE_LOTTERY_PARAM.LOTTERY);
        }

        Game.Instance.SendToServer(Game.OP_LOTTERY, data, true);
    }

    public void ShowEffectAnimation(float switchtime)
    {
        Start_Gaqia = true;
        SwitchingTime = switchtime;

    }
    public void SearchingOne()
    {
        // On a shortfall only a message appears, and no state changes.
        if (Gaqia_Price.m_gaqiaprice[GaqiaType - 1].m_priceOne > Hero.MyHero.VipGold)
        {
			GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("NOT_ENOUGH_DIAMONDS"), null);
            return;
        }
        UseMask(true);
        Result_Item.Clear();
        RequestGaqia(GaqiaType, 1);
    }
    public void SearchingTen()
    {
        if (Gaqia_Price.m_gaqiaprice[GaqiaType - 1].m_priceTen > Hero.MyHero.VipGold)
        {
			GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("NOT_ENOUGH_DIAMONDS"), null);
            return;
        }
        UseMask(true);
        Result_Item.Clear();
        // The count code is 2, not 10; SearchingFifty sends 3.
        RequestGaqia(GaqiaType, 2);
    }
    public void SearchingFifty()
    {
        if (Gaqia_Price.m_gaqiaprice[GaqiaType - 1].m_priceFifty > Hero.MyHero.VipGold)
        {
			GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("NOT_ENOUGH_DIAMONDS"), null);
            return;
        }
        UseMask(true);
        Result_Item.Clear();
        RequestGaqia(GaqiaType, 3);
    }
    public void RefreshSearchBar(int length)
    {
        searchPage.text = length.ToString() + "/100";
        SearchingBar.transform.localScale = new Vector3(240f,33f,1f);
        SearchingBar.transform.localPosition = new Vector3(0, 30f, 0f);
        // Full width is 240 at 100, so each point adds 2.4; shifting left by half the missing
        // width keeps the left edge fixed, e.g. 50 gives width 120 at x -60.
        float lengthY = (float)length * 2.4f;
        SearchingBar.transform.localScale = new Vector3(lengthY, SearchingBar.transform.localScale.y, SearchingBar.transform.localScale.z);
        SearchingBar.transform.localPosition = new Vector3(-(240.0f - lengthY) / 2, SearchingBar.transform.localPosition.y, SearchingBar.transform.localPosition.z);
    }

    public void Setgaqiabuttoncolor(bool bValue)
    {
        // Every button gets the same state; true greys the buttons and disables their colliders.
        if (gaqiabtncolor != null)
        {
            foreach (var each in gaqiabtncolor)
            {
                each.IsBigReward(bValue);
            }
        }
    }

    void Close_gaqiaDetail()
    {
        Hide_FormDetailInfo();
    }
}

public class GaqiaBtnColor : MonoBehaviour
{
    public UISprite background;
    public UILabel btnname;
    public UILabel price;
    public BoxCollider box_collider;

    /// <summary>
    /// Each call also rewrites the shared one-draw label, so with several buttons that label is set
    /// once per button.
    /// </summary>
    public void IsBigReward(bool bValue)
    {
        if (bValue == false)
        {
            GameUIGaQia.Instance.lbl_SearchingOne.text = GameConfig.GetString("Gaqia_SearchingOne");
            price.color = Color.white;
            background.color = Color.white;
            btnname.color = Color.white;
            box_collider.enabled = true;
        }
        else
        {
            GameUIGaQia.Instance.lbl_SearchingOne.text = GameConfig.GetString("Gaqia_BIGREWARD");
            price.color = Color.grey;
            background.color = Color.grey;
            btnname.color = Color.grey;
            box_collider.enabled = false;
        }
    }
}
