/*
 * Works out, for the gem-inlay screens, which items belong in each list the panel shows, the
 * chance text for opening a hole and the prices for opening holes, removing stones and combining
 * stones. Each Get…Amount method clears one of UIInsetStonePanel's dictionaries and refills it
 * from two places: backpack slots up to MaxCountOfBackpack, and the hero's worn Equipments. It
 * returns the number of entries it added, so the count always equals the dictionary's size. A hole
 * value of 0, of 1 or above 1 decides which list a piece of equipment joins. Hole values above 1
 * are also matched against stone base IDs. Awake must run before Instance is used, and
 * UIInsetStonePanel.Instance must exist before any list method is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InsetStoneCalCulate : MonoBehaviour
{

    /// <summary>
    /// Set by Awake, so it stays null until a component has woken; if several instances wake, the
    /// last one wins.
    /// </summary>
    public static InsetStoneCalCulate mInstance = null;

    public static InsetStoneCalCulate Instance
    {
        get { return InsetStoneCalCulate.mInstance; }
    }

    public InsetStoneCalCulate()
    {
    }

    void Awake()
    {
        InsetStoneCalCulate.mInstance = this;
    }

    /// <summary>
    /// Looks up the stone-combine entry for the item's base ID and builds a fresh item, with a
    /// newly issued ItemUID, from that entry's NextUID; returns null when the next base item is not
    /// in the database.
    /// </summary>
    public InvGameItem GetUplevelItem(InvGameItem item)
    {
        {
            InvGameItem item_gain = null;
            int BaseUID_gain = 0;
            StoneCombineUID stonecombineUID = StoneCombine.GetGemData(item.baseItem.uid);
            // Without combine data the ID stays 0, and the database lookup below is still made
            // with 0.
            if (stonecombineUID != null)
            {
                BaseUID_gain = stonecombineUID.NextUID;
            }

            ItemBase itembase = GameConfig.Instance.ItemDatabase.FindItemByID(BaseUID_gain);
            if (itembase != null)
            {
                item_gain = new InvGameItem(InvGameItem.GetItemUID(), itembase);
            }
            else
            {
                Debug.Log("default value should be 540301");
            }
            return item_gain;
        }
    }

    /// <summary>
    /// True when at least one backpack position up to MaxCountOfBackpack holds 0 in positionInfos,
    /// i.e. one or more slots count as free.
    /// </summary>
    public bool CheckDispartBtn2()
    {
        bool gain_or_not = false;
        int space_backpack = 0;
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++ )
        {
            if (Hero.MyHero.HeroBackpack.positionInfos[i] == 0)
            {
                space_backpack++;
            }
        }
        if (space_backpack < 1)
        {
            gain_or_not = false;
        }
        else 
        {
            gain_or_not = true;
        }
        return gain_or_not;
    }

    /// <summary>
    /// Returns true for a coin price and false otherwise; price gets the entry's Coins when that is
    /// positive, else its Diamond value when that is positive.
    /// </summary>
    public bool GetStoneCombinePrice(InvGameItem item, out int price)
    {
        price = 0;
        bool IsCoins = false;
        // When the combine list is empty the body never runs, so price stays 0 and the result is
        // false; each pass repeats the same lookup, so the outcome does not depend on the count.
        for (int i = 0; i < StoneCombine.m_stonecombine_list.Count; i++)
        {
            StoneCombineUID stonecombineUID = StoneCombine.GetGemData(item.baseItem.uid);
            if (stonecombineUID != null)
            {
                // Coins take priority: an entry with both Coins and Diamond above 0 is priced in
                // coins.
                if (stonecombineUID.Coins > 0)
                {
                    IsCoins = true;
                    price = stonecombineUID.Coins;
                }
                else if (stonecombineUID.Diamond > 0)
                {
                    IsCoins = false;
                    price = stonecombineUID.Diamond;
                }
            }
        }
        return IsCoins;
    }

    /// <summary>
    /// Maps a chance to one of eleven text keys in steps of 0.1; for example 0.75 falls in [0.7,
    /// 0.8) and gives LBL_FULLSUCCESS7, while any value of 1 or more, such as 1.9, gives
    /// LBL_FULLSUCCESS10.
    /// </summary>
    public string ReturnWrittingProperty(float f)
    {
        string writtingExplain = string.Empty;
        if (f >= 1f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS10");
        }
        if (f >= 0.9f && f < 1f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS9");
        }
        if (f >= 0.8f && f < 0.9f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS8");
        }
        if (f >= 0.7f && f < 0.8f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS7");
        }
        if (f >= 0.6f && f < 0.7f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS6");
        }
        if (f >= 0.5f && f < 0.6f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS5");
        }
        if (f >= 0.4f && f < 0.5f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS4");
        }
        if (f >= 0.3f && f < 0.4f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS3");
        }
        if (f >= 0.2f && f < 0.3f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS2");
        }
        if (f >= 0.1f && f < 0.2f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS1");
        }
        // Covers zero and negative values too, so the result is never left empty when the string
        // table has every key.
        if (f < 0.1f)
        {
            writtingExplain = GameConfig.GetString("LBL_FULLSUCCESS0");
        }
        return writtingExplain;
    }

    /// <summary>
    /// Rebuilds DiamondUpgrade_item_list in three passes and returns how many entries it added.
    /// Pass one adds equipment that has any hole value above 1, first from the backpack and then
    /// from worn gear. Pass two collects those hole values. Pass three adds stones from the
    /// backpack whose base ID is among them. Keys are ItemUIDs, and Dictionary.Add throws if the
    /// same ItemUID is seen twice across the bag and worn gear.
    /// </summary>
    public int GetDiamondUpgradeAmount()
    {
        int DiamondUpgradeAmount = 0;
        UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Clear();
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);

            if (item_equipBag != null)
            {
                if (item_equipBag.IsEquip())
                {
                    // The break adds an item once, however many holes qualify.
                    for (int j = 0; j < item_equipBag.m_HoleData.Length; j++)
                    {
                        if (item_equipBag.m_HoleData[j] > 1)
                        {
                            UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                            DiamondUpgradeAmount++;
                            break;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < Hero.MyHero.myRoleData.Equipments.Length; i++)
        {
            InvGameItem item_equipWear = Hero.MyHero.myRoleData.Equipments[i];

            if (item_equipWear != null)
            {
                if (item_equipWear.IsEquip())
                {
                    for (int j = 0; j < item_equipWear.m_HoleData.Length; j++)
                    {
                        if (item_equipWear.m_HoleData[j] > 1)
                        {
                            UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Add(item_equipWear.ItemUID, item_equipWear);
                            DiamondUpgradeAmount++;
                            break;
                        }
                    }
                }
            }
        }

        // Distinct hole values above 1 that IsLVTen rejects; these are the stone base IDs that
        // pass three looks for.
        List<int> MaterialList = new List<int>();
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);

            if (item_equipBag != null)
            {
                if (item_equipBag.IsEquip())
                {
                    for (int j = 0; j < item_equipBag.m_HoleData.Length; j++)
                    {
                        // Contains keeps each value once, so two holes holding the same value add
                        // only one entry.
                        if (item_equipBag.m_HoleData[j] > 1 && !IsLVTen(item_equipBag.m_HoleData[j]) && !MaterialList.Contains(item_equipBag.m_HoleData[j]))
                        {
                            MaterialList.Add(item_equipBag.m_HoleData[j]);
                        }
                    }
                }
            }
        }

        for (int i = 0; i < Hero.MyHero.myRoleData.Equipments.Length; i++)
        {
            InvGameItem item_equipWear = Hero.MyHero.myRoleData.Equipments[i];

            if (item_equipWear != null)
            {
                if (item_equipWear.IsEquip())
                {
                    for (int j = 0; j < item_equipWear.m_HoleData.Length; j++)
                    {
                        if (item_equipWear.m_HoleData[j] > 1 && !IsLVTen(item_equipWear.m_HoleData[j]) && !MaterialList.Contains(item_equipWear.m_HoleData[j]))
                        {
                            MaterialList.Add(item_equipWear.m_HoleData[j]);
                        }
                    }
                }
            }
        }


        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);

            if (item_equipBag != null)
            {
                // Only stackable backpack items whose base ID was found in a hole, and which have
                // combine data, qualify.
                if (item_equipBag.IsStackable() && MaterialList.Contains(item_equipBag.baseItem.uid))
                {
                    StoneCombineUID gemUID = StoneCombine.GetGemData(item_equipBag.baseItem.uid);
                    if (gemUID != null)
                    {
                        if (UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Count == 0)
                        {
                            UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                            DiamondUpgradeAmount++;
                        }
                        else if (UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Count > 0)
                        {
                            // One entry per base ID and bind-flag pair: a bound and an unbound
                            // stack of the same stone both appear, but a second unbound stack does
                            // not. The Count == 0 branch just skips this search on an empty list.
                            bool Equal = false;
                            foreach (InvGameItem a in UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Values)
                            {
                                if (item_equipBag.baseItem.uid == a.baseItem.uid && item_equipBag.BindFlag == a.BindFlag)
                                {
                                    Equal = true;
                                    break;
                                }
                            }
                            if (Equal == false)
                            {
                                UIInsetStonePanel.Instance.DiamondUpgrade_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                                DiamondUpgradeAmount++;
                            }
                        }
                    }
                }
            }
        }
        return DiamondUpgradeAmount;
    }

    /// <summary>
    /// Integer-divides by 1000 and tests whether the last remaining digit is 1; for example 541000
    /// gives 541, so true, and 123456 gives 123, so false.
    /// </summary>
    private bool IsLVTen(int num)
    {
        num = num / 1000;

        if (num % 10 == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Rebuilds InsetStone_item_list: equipment from the bag, then worn equipment, with at least
    /// one hole equal to 1, and then one backpack stone per base ID and bind flag that has combine
    /// data. InsetStoneGrid builds one slot per entry from this count.
    /// </summary>
    public int GetInsetStoneAmount()
    {
        int InsetStoneAmount = 0;
        UIInsetStonePanel.Instance.InsetStone_item_list.Clear();
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);

            if (item_equipBag != null)
            {
                if (item_equipBag.IsEquip())
                {
                    for (int j = 0; j < item_equipBag.m_HoleData.Length; j++)
                    {
                        if (item_equipBag.m_HoleData[j] == 1)
                        {
                            UIInsetStonePanel.Instance.InsetStone_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                            InsetStoneAmount++;
                            break;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < Hero.MyHero.myRoleData.Equipments.Length; i++)
        {
            InvGameItem item_equipWear = Hero.MyHero.myRoleData.Equipments[i];

            if (item_equipWear != null)
            {
                if (item_equipWear.IsEquip())
                {
                    for (int j = 0; j < item_equipWear.m_HoleData.Length; j++)
                    {
                        if (item_equipWear.m_HoleData[j] == 1)
                        {
                            UIInsetStonePanel.Instance.InsetStone_item_list.Add(item_equipWear.ItemUID, item_equipWear);
                            InsetStoneAmount++;
                            break;
                        }
                    }
                }
            }
        }

        // Unlike the diamond-upgrade pass, every stone with combine data qualifies here, not only
        // those whose IDs sit in holes.
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item_equipBag != null)
            {
                if (item_equipBag.IsStackable())
                {
                    StoneCombineUID gemUID = StoneCombine.GetGemData(item_equipBag.baseItem.uid);
                    if (gemUID != null)
                    {
                        if (UIInsetStonePanel.Instance.InsetStone_item_list.Count == 0)
                        {
                            UIInsetStonePanel.Instance.InsetStone_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                            InsetStoneAmount++;
                        }
                        else if (UIInsetStonePanel.Instance.InsetStone_item_list.Count > 0)
                        {
                            bool Equal = false;
                            foreach (InvGameItem a in UIInsetStonePanel.Instance.InsetStone_item_list.Values)
                            {
                                if (item_equipBag.baseItem.uid == a.baseItem.uid && item_equipBag.BindFlag == a.BindFlag)
                                {
                                    Equal = true;
                                    break;
                                }
                            }
                            if (Equal == false)
                            {
                                UIInsetStonePanel.Instance.InsetStone_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                                InsetStoneAmount++;
                            }
                        }
                    }
                }
            }
        }
        return InsetStoneAmount;
    }

    /// <summary>
    /// Rebuilds HitHole_item_list with equipment, from the bag and then worn, that has at least one
    /// hole equal to 0; stones are never added here.
    /// </summary>
    public int GetHitHoleAmount()
    {
        int HitHoleAmount = 0;
        UIInsetStonePanel.Instance.HitHole_item_list.Clear();

        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);

            if (item_equipBag != null)
            {
                if (item_equipBag.IsEquip())
                {
                    // Items whose baseItem.type is 10 or 11 are left out of this list.
                    if (item_equipBag.baseItem.type != 10 && item_equipBag.baseItem.type !=11)
                    {
                        for (int j = 0; j < item_equipBag.m_HoleData.Length; j++)
                        {
                            if (item_equipBag.m_HoleData[j] == 0)
                            {
                                UIInsetStonePanel.Instance.HitHole_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                                HitHoleAmount++;
                                break;
                            }
                        }
                    }
                }
            }
        }

        for (int i = 0; i < Hero.MyHero.myRoleData.Equipments.Length; i++)
        {
            InvGameItem item_equipWear = Hero.MyHero.myRoleData.Equipments[i];

            if (item_equipWear != null)
            {
                if (item_equipWear.IsEquip())
                {
                    if (item_equipWear.baseItem.type != 10 && item_equipWear.baseItem.type != 11)
                    {
                        for (int j = 0; j < item_equipWear.m_HoleData.Length; j++)
                        {
                            if (item_equipWear.m_HoleData[j] == 0)
                            {
                                UIInsetStonePanel.Instance.HitHole_item_list.Add(item_equipWear.ItemUID, item_equipWear);
                                HitHoleAmount++;
                                break;
                            }
                        }
                    }
                }
            }
        }
        return HitHoleAmount;
    }

    /// <summary>
    /// Rebuilds StoneCombine_item_list with stackable backpack items that some combine entry lists
    /// as BaseUID with a non-zero NextUID. Only the backpack is scanned.
    /// </summary>
    public int GetStoneCombineAmount()
    {
        int StoneCombineAmount = 0;
        UIInsetStonePanel.Instance.StoneCombine_item_list.Clear();
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item_equipBag != null)
            {
                if (item_equipBag.IsStackable())
                {
                    // Several entries may share a BaseUID; the duplicate check below stops the
                    // same stack from being added again on a later match.
                    foreach (StoneCombineUID a in StoneCombine.m_stonecombine_list.Values)
                    {
                        if (a.BaseUID == item_equipBag.baseItem.uid && a.NextUID != 0)
                        {
                            if (UIInsetStonePanel.Instance.StoneCombine_item_list.Count == 0)
                            {
                                UIInsetStonePanel.Instance.StoneCombine_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                                StoneCombineAmount++;
                            }
                            else if (UIInsetStonePanel.Instance.StoneCombine_item_list.Count > 0)
                            {
                                bool Equal = false;
                                foreach (InvGameItem b in UIInsetStonePanel.Instance.StoneCombine_item_list.Values)
                                {
                                    if (item_equipBag.baseItem.uid == b.baseItem.uid && item_equipBag.BindFlag == b.BindFlag)
                                    {
                                        Equal = true;
                                        break;
                                    }
                                }
                                if (Equal == false)
                                {
                                    UIInsetStonePanel.Instance.StoneCombine_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                                    StoneCombineAmount++;
                                }
                            }
                        }
                    }
                }
            }
        }
        return StoneCombineAmount;
    }

    /// <summary>
    /// Rebuilds StonePickup_item_list with any backpack or worn item that has a hole value above 1.
    /// Unlike the other lists, there is no IsEquip test.
    /// </summary>
    public int GetStonePickupAmount()
    {
        int StonePickupAmount = 0;
        UIInsetStonePanel.Instance.StonePickup_item_list.Clear();

        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item_equipBag = Hero.MyHero.HeroBackpack.GetItemByIndex(i);

            if (item_equipBag != null)
            {
                {
                    for (int j = 0; j < item_equipBag.m_HoleData.Length; j++)
                    {
                        if (item_equipBag.m_HoleData[j] > 1)
                        {
                            UIInsetStonePanel.Instance.StonePickup_item_list.Add(item_equipBag.ItemUID, item_equipBag);
                            StonePickupAmount++;
                            break;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < Hero.MyHero.myRoleData.Equipments.Length; i++)
        {
            InvGameItem item_equipWear = Hero.MyHero.myRoleData.Equipments[i];

            if (item_equipWear != null)
            {
                {
                    for (int j = 0; j < item_equipWear.m_HoleData.Length; j++)
                    {
                        if (item_equipWear.m_HoleData[j] > 1)
                        {
                            UIInsetStonePanel.Instance.StonePickup_item_list.Add(item_equipWear.ItemUID, item_equipWear);
                            StonePickupAmount++;
                            break;
                        }
                    }
                }
            }
        }
        return StonePickupAmount;
    }

    /// <summary>
    /// Matches by ItemUID against the worn Equipments array, so a backpack item never counts as
    /// worn.
    /// </summary>
    public bool IsEquiping(InvGameItem item)
    {
        bool IsEquiping = false;
        for (int i = 0; i < Hero.MyHero.myRoleData.Equipments.Length; i++)
        {
            InvGameItem item_equipWear = Hero.MyHero.myRoleData.Equipments[i];
            if (item_equipWear != null)
            {
                if (item_equipWear.ItemUID == item.ItemUID)
                {
                    IsEquiping = true;
                    return IsEquiping;
                }
            }
        }
        return IsEquiping;
    }

    /// <summary>
    /// Picks a base chance from the first hole equal to 0, checking at most four holes: 0.9, 0.7,
    /// 0.5 or 0.3. It adds the VIP rate and returns the matching text. For example, with VIP rate
    /// 5, the second hole gives 0.7 + 0.05 = 0.75, which is LBL_FULLSUCCESS7.
    /// </summary>
    public string GetBaseSuccess(InvGameItem item)
    {
        int vipEquipHold_Rate = 0;
        GameConfig.Instance.VipConfiger.GetVipPow(Hero.MyHero.VipLevel, EVipPowType.EVPT_EQUIPHOLD_RATE, out vipEquipHold_Rate);
        float vipEquipHold_Rate_float = 0f;
        // The VIP value is read as a percentage, so 5 becomes 0.05; zero or negative values add
        // nothing.
        if (vipEquipHold_Rate > 0)
        {
            vipEquipHold_Rate_float = (float)vipEquipHold_Rate / 100f;
        }

        float BaseSuccess = 0;
        if (item.m_HoleData[0] == 0)
        {
            BaseSuccess = 0.9f + vipEquipHold_Rate_float;
        }
        else if (item.m_HoleData[1] == 0)
        {
            BaseSuccess = 0.7f + vipEquipHold_Rate_float;
        }
        else if (item.m_HoleData[2] == 0)
        {
            BaseSuccess = 0.5f + vipEquipHold_Rate_float;
        }
        else if (item.m_HoleData[3] == 0)
        {
            // If none of the first four holes is 0, the chance stays 0 and the text is
            // LBL_FULLSUCCESS0.
            BaseSuccess = 0.3f + vipEquipHold_Rate_float;
        }
        string writtingExplain = string.Empty;
        writtingExplain = ReturnWrittingProperty(BaseSuccess);
        return writtingExplain;
    }

    /// <summary>
    /// Works like GetBaseSuccess, but adds 1 when the hero holds at least one of HitHoleTipShow's
    /// first item and UseIcon1 is set. Any hole then reaches 1 or more and maps to
    /// LBL_FULLSUCCESS10.
    /// </summary>
    public string GetFinalSuccess(InvGameItem item)
    {
        string writtingExplain = string.Empty;
        float Extra_Success = 0;
        if (Hero.MyHero.HeroBackpack.GetItemAmount(HitHoleTipShow.Instance.Getitem1_UID()) >= 1 && HitHoleTipShow.Instance.UseIcon1 == true)
        {
            Extra_Success = 1;
        }
        int vipEquipHold_Rate = 0;
        GameConfig.Instance.VipConfiger.GetVipPow(Hero.MyHero.VipLevel, EVipPowType.EVPT_EQUIPHOLD_RATE, out vipEquipHold_Rate);
        float vipEquipHold_Rate_float = 0f;
        if (vipEquipHold_Rate > 0)
        {
            vipEquipHold_Rate_float = (float)vipEquipHold_Rate / 100f;
        }
        float FinalSuccess = 0;
        if (item.m_HoleData[0] == 0)
        {
            FinalSuccess = 0.9f + Extra_Success + vipEquipHold_Rate_float;
        }
        else if (item.m_HoleData[1] == 0)
        {
            FinalSuccess = 0.7f + Extra_Success + vipEquipHold_Rate_float;
        }
        else if (item.m_HoleData[2] == 0)
        {
            FinalSuccess = 0.5f + Extra_Success + vipEquipHold_Rate_float;
        }
        else if (item.m_HoleData[3] == 0)
        {
            FinalSuccess = 0.3f + Extra_Success + vipEquipHold_Rate_float;
        }

        writtingExplain = ReturnWrittingProperty(FinalSuccess);
        return writtingExplain;
    }

    /// <summary>
    /// Prices opening the first hole that equals 0. Holes one and two are priced in coins (returns
    /// true); later holes, or a full item, are priced otherwise (returns false). Example: level 10
    /// weapon, quality 2, first hole: (500 + 60 × 10 × 2) × 4 = 6800. The third hole on the same
    /// item costs (50 + 0.8 × 10 × 2) × 4 = 264.
    /// </summary>
    public bool GetHitHolePrice(InvGameItem item, out int price)
    {
        bool IsCoins = true;
        if (item.m_HoleData[0] == 0)
        {
            IsCoins = true;
            price = (int)((500f + 60f * item.ItemInternalLevel * Calcul_R_part(item)) * Calcul_R_quality(item));
        }
        else if (item.m_HoleData[1] == 0)
        {
            IsCoins = true;
            price = (int)((500f + 100f * item.ItemInternalLevel * Calcul_R_part(item)) * Calcul_R_quality(item));
        }
        else if (item.m_HoleData[2] == 0)
        {
            IsCoins = false;
            price = (int)((50f + 0.8f * item.ItemInternalLevel * Calcul_R_part(item)) * Calcul_R_quality(item));
        }
        else
        {
            IsCoins = false;
            // The else also covers items whose first three holes are all non-zero, including ones
            // with no free hole.
            price = (int)((50f + 1.5f * item.ItemInternalLevel * Calcul_R_part(item)) * Calcul_R_quality(item));
        }
        return IsCoins;
    }

    /// <summary>
    /// Slot multiplier used in the price formulas: leg 1.2, body 1.5, weapon 2, anything else 1.
    /// </summary>
    public float Calcul_R_part(InvGameItem item)
    {
        float R_part = 1f;
        if (item.baseItem.slot == EQUIP_PART.EPART_LEG)
        {
            R_part = 1.2f;
        }
        else if (item.baseItem.slot == EQUIP_PART.EPART_BODY)
        {
            R_part = 1.5f;
        }
        else if (item.baseItem.slot == EQUIP_PART.EPART_WEAPON)
        {
            R_part = 2f;
        }
        else
        {
            R_part = 1f;
        }
        return R_part;
    }

    /// <summary>
    /// Quality multiplier: 0→1, 1→2, 2→4, 3→6, 4→8, 5→10; any other quality stays at 1.
    /// </summary>
    public float Calcul_R_quality(InvGameItem item)
    {
        float R_quality = 1f;
        if (item.ItemQuality == 0)
        {
            R_quality = 1f;
        }
        if (item.ItemQuality == 1)
        {
            R_quality = 2f;
        }
        if (item.ItemQuality == 2)
        {
            R_quality = 4f;
        }
        if (item.ItemQuality == 3)
        {
            R_quality = 6f;
        }
        if (item.ItemQuality == 4)
        {
            R_quality = 8f;
        }
        if (item.ItemQuality == 5)
        {
            R_quality = 10f;
        }
        return R_quality;
    }

    /// <summary>
    /// Qualities 0 to 2 pay in coins and return true; others return false. Both multipliers scale
    /// only the level term. Example: level 10 weapon, quality 2: 2000 + 50 × 10 × 2 × 4 = 6000. At
    /// quality 3: 100 + 0.5 × 10 × 2 × 6 = 160.
    /// </summary>
    public bool GetPickUpPrice(InvGameItem item, out int price)
    {
        bool IsCoins = true;
        if (item.ItemQuality <= 2 && item.ItemQuality >= 0)
        {
            IsCoins = true;
            price = (int)(2000f + 50f * item.ItemInternalLevel * Calcul_R_part(item) * Calcul_R_quality(item));
        }
        else
        {
            IsCoins = false;
            price = (int)(100f + 0.5f * item.ItemInternalLevel * Calcul_R_part(item) * Calcul_R_quality(item));
        }
        return IsCoins;
    }
}
