/*
 * Works out, for one equipment item, what an enhancement screen shows: attack or defense before
 * and after the next enhancement level, the coin or diamond price, the two materials with owned
 * and needed counts, whether the player can afford it, and a success-rate label. Calculate first
 * resets every public property through Initialize and then fills them in turn, so callers run it
 * before reading them and each call replaces the last item's results. Prices come from three
 * static coefficient tables. Materials come from the EnhanceConfig_Q and EnhanceConfig_L tables,
 * matched on quality or item level and the next enhancement number. The class also rebuilds
 * UIEnhancePanel's item list, counts stones and turns EnhancePercent rates into localized labels.
 */
using UnityEngine;

public class EnhanceCalculate : MonoBehaviour
{

    #region single instance of class
    /// <summary>
    /// Set in Awake, so Instance returns the last instance to wake and is null before any has.
    /// </summary>
    public static EnhanceCalculate mInstance;

    public static EnhanceCalculate Instance
    {
        get { return EnhanceCalculate.mInstance; }
    }
    void Awake()
    {
        EnhanceCalculate.mInstance = this;
    }
    #endregion

    #region to show the data in UI
    /// <summary>
    /// The After values use the rule for EnhancedLevel + 1 (GetAtkDefValue_A) and the Before values
    /// the current level (GetAtkDefValue_B); Calculate fills only the pair matching the item's
    /// stat.
    /// </summary>
    public int Atk_ehvalue_After { get ; set; }
    public int Def_ehvalue_After { get; set; }
    public int Atk_ehvalue_Before { get; set; }
    public int Def_ehvalue_Before { get; set; }


    //to calculate the price needs to enhance the item
    public int Diamond_price { get; set; }//diamond
    /// <summary>
    /// Calculate sets only one of coins_price and Diamond_price, as recorded in isCoins; the other
    /// stays 0 from Initialize.
    /// </summary>
    public int coins_price { get; set; }//coins

    //to show the needed material's num
    public int Cur_matial1_count { get; set; }///current num of material1 in bag
    /// <summary>
    /// Owned counts come from the backpack and needed counts from GetNeedNum1ID/2ID; Calculate
    /// compares each pair to set enhance_IsEnoughMaterial.
    /// </summary>
    public int Need_matial1_count { get; set; }//the needed num of material1
    public int Cur_matial2_count { get; set; }///current num of material2 in bag
    public int Need_matial2_count { get; set; }//the needed num of material2

    //isCoins
    public bool isCoins { get; set; }//judge if to show coins or to show diamonds
    /// <summary>
    /// An item with both attack and defense ends with false, because Calculate's defense branch
    /// runs after the attack branch.
    /// </summary>
    public bool isAtk { get; set; }

    //to show the material items
    public InvGameItem material_1 { get; set; }
    /// <summary>
    /// Null when the level table has no row for the item, in which case the needed count is 0.
    /// </summary>
    public InvGameItem material_2 { get; set; }


    //judeg if to activate the enhance button 
    public bool enhance_IsFullfill { get; set; }
    //judge if to show the message that tell players materials are not enough
    public bool enhance_IsEnoughMaterial { get; set; }

    //the percentage of success when enhance
    public string SuccessPercentage_B { get; set; }



    //the amount of enhancement
    public int ItemAmount { get; set; }


    /// <summary>
    /// Base item ids compared against backpack and hero counts by the stone counters and
    /// GetFinalSuccess.
    /// </summary>
    public static int smallstoneUID = 440001;
    public static int middlestoneUID = 440011;
    public static int bigstoneUID = 440021;
    public static int allstoneUID = 440031;
    public static int nonestoneUID = 000000;
    #endregion

    /// <summary>
    /// Clears every displayed value so nothing from the previous item survives; isCoins and isAtk
    /// start true and the label starts empty.
    /// </summary>
    void Initialize()
    {
        Atk_ehvalue_After = 0;
        Def_ehvalue_After = 0;
        Atk_ehvalue_Before = 0;
        Def_ehvalue_Before = 0;

        Diamond_price = 0;
        coins_price = 0;
        Cur_matial1_count = 0;
        Need_matial1_count = 0;
        Cur_matial2_count = 0;
        Need_matial2_count = 0;

        isCoins = true;
        isAtk = true;
        material_1 = null;
        material_2 = null;

        enhance_IsFullfill = false;
        enhance_IsEnoughMaterial = false;

        SuccessPercentage_B = string.Empty;

        ItemAmount = 0;
    }

    #region for calculate
    /// <summary>
    /// Matches by ItemUID rather than by reference against each non-null equipment slot and returns
    /// at the first hit, so an item held only in the backpack gives false.
    /// </summary>
    public bool IsEquiping(InvGameItem item)
    {
        bool bEquiped = false;

        for (int i = 0, imax = Hero.MyHero.myRoleData.Equipments.Length; i < imax; i++)
        {
            InvGameItem ite = Hero.MyHero.myRoleData.Equipments[i];

            if (ite != null)
            {
                if (ite.ItemUID == item.ItemUID)
                {
                    bEquiped = true;
                    return bEquiped;
                }
            }
        }
        return bEquiped;
    }

    /// <summary>
    /// Indexed by the integer value of the item's slot, so that value must be 0 to 10. A 0.0 entry
    /// collapses the price to its base: 3000 coins or 200 diamonds.
    /// </summary>
    private static float[] COST_EPART_MODULUS = new float[] { 
        0.0f, 
        2.0f,//EPART_WEAPON 
        1.0f,//EPART_ACCESSORY_3 
        1.5f,//EPART_AMULET
        1.0f,//EPART_ACCESSORY_4 
        1.2f,//EPART_LEG
        1.0f, 
        0.0f, 
        0.0f, 
        1.0f,//EPART_ACCESSORY_1
        1.0f,//EPART_ACCESSORY_2
        };
    /// <summary>
    /// Indexed by ItemQuality, so quality must be 0 to 5; the values match Calcul_R_quality.
    /// </summary>
    private static int[] COST_QUALITY_MODULUS = new int[] { 1, 2, 4, 6, 8, 10 };
    /// <summary>
    /// Indexed by EnhancedLevel + 1, so current levels 0 to 11 are covered and entry 0 is never
    /// read by Calculate. Calcul_R_EnhanLV returns the same numbers shifted by one: level 0 gives
    /// 0.5, which is entry 1.
    /// </summary>
    private static float[] COST_ENHANCE_MODULUS = new float[] { 0.0f, 0.5f, 1.0f, 1.5f, 2.0f, 3.0f, 4.0f, 5.0f, 6.0f, 8.0f, 10.0f, 12.0f, 15.0f };

    /// <summary>
    /// Fills the display properties in order: stats, price, materials, counts, affordability, then
    /// the success label.
    /// </summary>
    public void Calculate(InvGameItem item)
    {
        Initialize();

        // Both checks can pass; the defense branch then overwrites isAtk to false.
        if (item.Atkvalue > 0) 
        {
            isAtk = true;
            Atk_ehvalue_After = GetAtkDefValue_A(item);
            Atk_ehvalue_Before = GetAtkDefValue_B(item);
        }
        if (item.DefValue > 0) 
        { 
            isAtk = false;
            Def_ehvalue_After = GetAtkDefValue_A(item);
            Def_ehvalue_Before = GetAtkDefValue_B(item);
        }

        ///// Diamond_price:  
        if (item.EnhancedLevel + 1 < 7) //the enhande time smaller than 6
        {
            // Current levels 0 to 5 (next level 1 to 6) are paid in coins; from level 6 on the
            // next enhancement costs diamonds.
            isCoins = true;
            // Example: ItemInternalLevel 20, slot modulus 2.0, quality 2 (4), EnhancedLevel 0
            // (entry 1 = 0.5) gives 3000 + 15 * 20 * 2.0 * 4 * 0.5 = 3000 + 1200 = 4200; the cast
            // truncates any fraction.
            coins_price = (int)(3000.0f + 15.0f * item.ItemInternalLevel * COST_EPART_MODULUS[((int)item.baseItem.slot)] * COST_QUALITY_MODULUS[item.ItemQuality] * COST_ENHANCE_MODULUS[item.EnhancedLevel+ 1]);
            
        }
        else 
        {
            isCoins = false;
           // Example: ItemInternalLevel 20, slot modulus 2.0, quality 2 (4), EnhancedLevel 6
           // (entry 7 = 5.0) gives 200 + 0.1 * 20 * 2.0 * 4 * 5.0 = 200 + 80 = 280 diamonds.
           Diamond_price = (int)(200.0f + 0.1f * item.ItemInternalLevel * COST_EPART_MODULUS[((int)item.baseItem.slot)] * COST_QUALITY_MODULUS[item.ItemQuality] * COST_ENHANCE_MODULUS[item.EnhancedLevel+ 1]);
        }


        // An id of 0 is the lookup's not-found result and leaves material_1 null; otherwise a
        // display item is built from the id.
        if (GetMaterial1ID(item.ItemQuality, item.EnhancedLevel) != 0)
        {
           material_1 = InvGameItem.createNewItem(GetMaterial1ID(item.ItemQuality, item.EnhancedLevel), 0, false);
        }
        else 
        {
            material_1 = null;
        }

        if (GetMaterial2ID(item.ItemInternalLevel, item.EnhancedLevel) != 0)
        {
            material_2 = InvGameItem.createNewItem(GetMaterial2ID(item.ItemInternalLevel, item.EnhancedLevel), 0, false);
        }
        else 
        {
            material_2 = null;
        }

        Cur_matial1_count = Hero.MyHero.HeroBackpack.GetItemAmount(GetMaterial1ID(item.ItemQuality, item.EnhancedLevel));
        Need_matial1_count = GetNeedNum1ID(item.ItemQuality, item.EnhancedLevel);
        Cur_matial2_count = Hero.MyHero.HeroBackpack.GetItemAmount(GetMaterial2ID(item.ItemInternalLevel, item.EnhancedLevel));
        Need_matial2_count = GetNeedNum2ID(item.ItemInternalLevel, item.EnhancedLevel);


        
        // Both materials must meet their needed counts; a missing table row gives a need of 0.
        if (Cur_matial1_count >= Need_matial1_count  && Cur_matial2_count >= Need_matial2_count)
        {
            enhance_IsEnoughMaterial = true;

            // Checks the same currency that was priced above, Gold for coins and VipGold for
            // diamonds, so enhance_IsFullfill is true only when materials and currency both
            // suffice.
            if (item.EnhancedLevel + 1 < 7)//the enhande time smaller than 6
            {
                if (Hero.MyHero.Gold >= coins_price)
                {
                    enhance_IsFullfill = true;
                }
                else 
                {
                    enhance_IsFullfill = false;
                }
            }
            else
            {
                if (Hero.MyHero.VipGold >= Diamond_price)
                {
                    enhance_IsFullfill = true;
                }
                else
                {
                    enhance_IsFullfill = false;
                }
            }
        }
        else
        {
            enhance_IsFullfill = false;
            enhance_IsEnoughMaterial = false;
        }


        ///get success rate
        SuccessPercentage_B = Calcul_R_Percentage(item, 0);
    }

    /// <summary>
    /// Applies Hero.WaterRule to the raw stat with the EnhancePercent rule for the next level,
    /// falling back to the raw value when that level has no entry. Defense wins when the item has
    /// both, as its branch runs last; with neither the result is 0.
    /// </summary>
    public int GetAtkDefValue_A(InvGameItem item)
    {
        int AtkDef = 0;

        if (item.Atkvalue > 0)
        {

            if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel + 1))
            {
                AtkDef = Hero.WaterRule(item.Atkvalue, EnhancePercent.m_Enhance_P[item.EnhancedLevel + 1].m_AtkWaterRule);
            }
            else
            {
                AtkDef = item.Atkvalue;
            }
          
        }

        if (item.DefValue > 0)
        {

            if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel + 1))
            {
                AtkDef = Hero.WaterRule(item.DefValue, EnhancePercent.m_Enhance_P[item.EnhancedLevel + 1].m_DefWaterRule);

            }
            else 
            {
                AtkDef = item.DefValue;
            }
        }

        return AtkDef;
    }

    /// <summary>
    /// Same as GetAtkDefValue_A but with the rule for the current level, which gives Calculate's
    /// Before values.
    /// </summary>
    public int GetAtkDefValue_B(InvGameItem item)
    {
        int AtkDef = 0;

        if (item.Atkvalue > 0)
        {

            if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel))
            {
                AtkDef = Hero.WaterRule(item.Atkvalue, EnhancePercent.m_Enhance_P[item.EnhancedLevel].m_AtkWaterRule);
            }
            else 
            {
                AtkDef = item.Atkvalue;
            }
        }

        if (item.DefValue > 0)
        {
            if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel))
            {
                AtkDef = Hero.WaterRule(item.DefValue, EnhancePercent.m_Enhance_P[item.EnhancedLevel].m_DefWaterRule);

            }
            else
            {
                AtkDef = item.DefValue;
            }
        }

        return AtkDef;
    }


    #region to calculate the price needed to enhance
    /// <summary>
    /// Slot multiplier by explicit branches: leg 1.2, body 1.5, weapon 2.0, anything else 1.
    /// Calculate reads COST_EPART_MODULUS instead.
    /// </summary>
    public float Calcul_R_part(InvGameItem item)//row
    {
        float R_part = 1.0f;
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
            R_part = 2.0f;
        }
        else
        {
            R_part = 1;
        }

        return R_part;
    }

    /// <summary>
    /// Qualities 0 to 5 map to 1, 2, 4, 6, 8, 10, as in COST_QUALITY_MODULUS; any other quality
    /// keeps 1.0.
    /// </summary>
    public float Calcul_R_quality(InvGameItem item)//colum
    {
        float R_quality = 1.0f;

        if (item.ItemQuality == 0)
        {
            R_quality = 1.0f;
        }
        if (item.ItemQuality == 1)
        {
            R_quality = 2.0f;
        }
        if (item.ItemQuality == 2)
        {
            R_quality = 4.0f;
        }
        if (item.ItemQuality == 3)
        {
            R_quality = 6.0f;
        }
        if (item.ItemQuality == 4)
        {
            R_quality = 8.0f;
        }
        if (item.ItemQuality == 5)
        {
            R_quality = 10.0f;
        }

        return R_quality;
    }

    /// <summary>
    /// Levels 0 to 9 map to entries 1 to 10 of COST_ENHANCE_MODULUS; a level outside that range
    /// keeps 0.5.
    /// </summary>
    public float Calcul_R_EnhanLV(InvGameItem item)//colum
    {
        float R_EnhanLV = 0.5f;

        if (item.EnhancedLevel == 0)
        {
            R_EnhanLV = 0.5f;
        }
        if (item.EnhancedLevel == 1)
        {
            R_EnhanLV = 1.0f;
        }
        if (item.EnhancedLevel == 2)
        {
            R_EnhanLV = 1.5f;
        }
        if (item.EnhancedLevel == 3)
        {
            R_EnhanLV = 2.0f;
        }
        if (item.EnhancedLevel == 4)
        {
            R_EnhanLV = 3.0f;
        }
        if (item.EnhancedLevel == 5)
        {
            R_EnhanLV = 4.0f;
        }
        if (item.EnhancedLevel == 6)
        {
            R_EnhanLV = 5.0f;
        }
        if (item.EnhancedLevel == 7)
        {
            R_EnhanLV = 6.0f;
        }
        if (item.EnhancedLevel == 8)
        {
            R_EnhanLV = 8.0f;
        }
        if (item.EnhancedLevel == 9)
        {
            R_EnhanLV = 10.0f;
        }
        return R_EnhanLV;
    }
    #endregion

    #region to calculate the success rate of one enhance item
    //to calculate the success rate of the item
    public string Calcul_R_Percentage(InvGameItem item, int stone)
    {
        // Each enhancement level already reached lowers the label one step, and each stone point
        // raises it one step.
        string success = string.Empty;//the success_rate used with the stone(only one)
        ///base on item info
        int leftP = item.EnhancedLevel - stone;
        //adding the vip rate
        int GetValue = 0;
        // The VIP value is applied only when GetVipPow returns true for the hero's VIP level.
        if (GameConfig.Instance.VipConfiger.GetVipPow(Hero.MyHero.VipLevel, EVipPowType.EVPT_ENHANCE_RATE, out GetValue))
        {
            // The VIP value is divided by 10 with integer division, so a value below 10 takes off
            // nothing; like the stone, it lowers leftP and so raises the label.
            leftP -= GetValue / 10;
        }

        // The checks cover every integer exactly once, so a label is always set. Example:
        // EnhancedLevel 5, stone 0 and VIP value 20 give leftP = 5 - 2 = 3, which selects
        // LBL_FULLSUCCESS7.
        if (leftP <= 0)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS10");
        }
        if (leftP == 1)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS9");
        }
        if (leftP == 2)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS8");
        }
        if (leftP == 3)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS7");
        }
        if (leftP == 4)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS6");
        }
        if (leftP == 5)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS5");
        }
        if (leftP == 6)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS4");
        }
        if (leftP == 7)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS3");
        }
        if (leftP == 8)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS2");
        }
        if (leftP >= 9)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS1");
        }
       
        return success;
    }

    #endregion

    #region to calcul the numbers of all the stones' and amount of item to enhance
    //to calcul the num of item list
    public int Calcul_R_ItemAmount()
    {
        // Rebuilds UIEnhancePanel's Enhance_item_list, keyed by ItemUID, from the backpack first
        // and then worn equipment. The ContainsKey check keeps Add from getting a UID already
        // listed, so the count returned equals the entries added. The local ItemAmount hides the
        // property of the same name, which stays unchanged.
        int ItemAmount = 0;

        UIEnhancePanel.Instance.Enhance_item_list.Clear();


        for (int i = 0, imax = Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i < imax; i++)
        {
            InvGameItem s_item = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (s_item != null)
            {
                // Items at level 12 or above are left out, and the stat test reads baseItem values
                // rather than the item's own Atkvalue/DefValue used by Calculate.
                if (s_item.EnhancedLevel < 12)
                {
                    if (s_item.baseItem.atkValue > 0 || s_item.baseItem.defValue > 0)
                    {
                        if (UIEnhancePanel.Instance.Enhance_item_list.ContainsKey(s_item.ItemUID))
                        {
                            continue;
                        }

                        UIEnhancePanel.Instance.Enhance_item_list.Add(s_item.ItemUID, s_item);
                        ItemAmount++;
                    }
                }
            }
        }

        for (int i = 0, imax = Hero.MyHero.myRoleData.Equipments.Length; i < imax; i++)
        {
            InvGameItem s_item = Hero.MyHero.myRoleData.Equipments[i];

            if (s_item != null)
            {
                if (s_item.EnhancedLevel < 12)
                {
                    if (s_item.baseItem.atkValue > 0 || s_item.baseItem.defValue > 0)
                    {
                        if (UIEnhancePanel.Instance.Enhance_item_list.ContainsKey(s_item.ItemUID))
                        {
                            continue;
                        }

                        UIEnhancePanel.Instance.Enhance_item_list.Add(s_item.ItemUID, s_item);

                        ItemAmount++;
                    }
                }
            }
        }
        return ItemAmount;
    }

    //to calcul the num of ukstone list
    //average
    public int Calcul_N_SmallStoneAmount()
    {
        // Each stone counter asks the hero for the total of items with one base UID; the four
        // differ only in that UID.
        int iSmallStone = 0;
        iSmallStone = Hero.MyHero.GetItemCountByBaseItemUID(EnhanceCalculate.smallstoneUID);
        return iSmallStone;
    }
    //middle
    public int Calcul_N_MidStoneAmount()
    {
        int iMidStone = 0;
        iMidStone = Hero.MyHero.GetItemCountByBaseItemUID(EnhanceCalculate.middlestoneUID);
        return iMidStone;
    }
    //big
    public int Calcul_N_BigStoneAmount()
    {
        int iBigStone = 0;
        iBigStone = Hero.MyHero.GetItemCountByBaseItemUID(EnhanceCalculate.bigstoneUID);
        return iBigStone;
    }
    //all
    public int Calcul_N_AllStoneAmount()
    {
        int iAllStone = 0;
        iAllStone = Hero.MyHero.GetItemCountByBaseItemUID(EnhanceCalculate.allstoneUID);
        return iAllStone;
    }

    #endregion

    #region to calcul the id of materials used to enhance the item
    /////I. calcul materials for enhance for the form below:
    /////1. to calculate the id of materials needed
    public int GetMaterial1ID(int Quality, int time)
    {
        // time becomes the next enhancement number, the value stored in m_time. Rows are read by
        // keys 0 to Count - 1, so a row keyed outside that range is never examined. The first row
        // matching quality and time wins, and 0 means none matched.
        time = time + 1;
        int MaterialID1 = 0;

        for (int i = 0; i < EnhanceConfig_Q.m_Enhance_Q.Count; i++)
        {
            EnhanceData_Q temp;
            EnhanceConfig_Q.m_Enhance_Q.TryGetValue(i, out temp);
            if (temp.m_Quality == Quality && temp.m_time == time)
            {
                MaterialID1 = temp.m_material1;
                return MaterialID1;
            }
        }

        return MaterialID1;
    }

    /////2.to calculate the id of second material
    //to calculate the id of second material
    public int GetMaterial2ID(int Level, int time)
    {
        time = time + 1;
        int MaterialID2 = 0;

        // Max is the highest m_LV in the table and caps the item-level bucket below.
        int Max = 0;
        foreach (EnhanceData_L item in EnhanceConfig_L.m_Enhance_L.Values)
        {
            if (item.m_LV > Max)
                Max = item.m_LV;
        }

        for (int i = 0; i < EnhanceConfig_L.m_Enhance_L.Count; i++)
        {
            EnhanceData_L temp;
            EnhanceConfig_L.m_Enhance_L.TryGetValue(i, out temp);
            //if the level < 10
            if (Level / 10 == 0 && temp.m_time == time)
            {
                MaterialID2 = temp.m_material2;
                return MaterialID2;
            }

            // The level is bucketed by tens: Level 37 gives 3 and, with Max 5, Level 80 gives 5.
            // With Level 37 and EnhancedLevel 2, the row with m_LV 3 and m_time 3 supplies the id.
            int number = 0;
            if (Level / 10 >= Max)
                number = Max;
            else
                number = Level / 10;

            if (temp.m_LV == number && temp.m_time == time)
            {
                MaterialID2 = temp.m_material2;
                return MaterialID2;
            }
        }

        return MaterialID2;
    }

    //to calculate the needed amount of the id of material above
    //1.to calculate the id of needed amount for first material
    public int GetNeedNum1ID(int Quality, int time)
    {
        // Same search as GetMaterial1ID, returning m_NeedAmount1 so the id and amount come from
        // one row.
        time = time + 1;
        int NeedNum1 = 0;

        for (int i = 0; i < EnhanceConfig_Q.m_Enhance_Q.Count; i++)
        {
            EnhanceData_Q temp;
            EnhanceConfig_Q.m_Enhance_Q.TryGetValue(i, out temp);
            if (temp.m_Quality == Quality && temp.m_time == time)
            {
                NeedNum1 = temp.m_NeedAmount1;
                return NeedNum1;
            }
        }

        return NeedNum1;
    }

    //to calculate the id of needed amount for second material
    public int GetNeedNum2ID(int Level, int time)
    {
        // Same search as GetMaterial2ID, including the under-10 shortcut and the Max cap,
        // returning m_NeedAmount2 from the matching row.
        time = time + 1;
        int NeedNum2 = 0;
        int Max = 0;
        foreach (EnhanceData_L item in EnhanceConfig_L.m_Enhance_L.Values)
        {
            if (item.m_LV > Max)
                Max = item.m_LV;
        }
        for (int i = 0; i < EnhanceConfig_L.m_Enhance_L.Count; i++)
        {
            EnhanceData_L temp;
            EnhanceConfig_L.m_Enhance_L.TryGetValue(i, out temp);

            //if the level < 10
            if (Level / 10 == 0 && temp.m_time == time)
            {
                NeedNum2 = temp.m_NeedAmount2;
                return NeedNum2;
            }

            int number = 0;
            if (Level / 10 >= Max)
                number = Max;
            else
                number = Level / 10;

            if (temp.m_LV == number && temp.m_time == time)
            {
                NeedNum2 = temp.m_NeedAmount2;
                return NeedNum2;
            }
        }

        return NeedNum2;
    }

    #endregion

    #region to calculate the success rate even with stones
    /// /get success rate
    //get the base rate
    public string GetBaseSuccess(InvGameItem item)
    {
        // m_SuccessPercent is a percentage scaled to 0..1; with no entry for the next level f
        // stays 0, which maps to LBL_FULLSUCCESS0. Example: 75 gives 0.75 and LBL_FULLSUCCESS7.
        string success = string.Empty;
        float f = 0f;
        ///for item info
        //base on upgrade chance
        if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel + 1))
        {
            f = EnhancePercent.m_Enhance_P[item.EnhancedLevel + 1].m_SuccessPercent / 100.0f;
        }

        success = ReturnWrittingProperty(f);

        return success;
    }

    /// <summary>
    /// Splits f into 0.1-wide half-open bands, from LBL_FULLSUCCESS0 below 0.1 to LBL_FULLSUCCESS10
    /// at 1.0 or more. The bands cover every non-NaN value, so exactly one label is chosen.
    /// </summary>
    public string ReturnWrittingProperty(float f)
    {
        string success = string.Empty;
        if (f >= 1)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS10");
        }
        if (f >= 0.9f && f < 1.0f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS9");
        }
        if (f >= 0.8f && f < 0.9f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS8");
        }
        if (f >= 0.7f && f < 0.8f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS7");
        }
        if (f >= 0.6f && f < 0.7f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS6");
        }
        if (f >= 0.5f && f < 0.6f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS5");
        }
        if (f >= 0.4f && f < 0.5f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS4");
        }
        if (f >= 0.3f && f < 0.4f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS3");
        }
        if (f >= 0.2f && f < 0.3f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS2");
        }
        if (f >= 0.1f && f < 0.2f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS1");
        }
        if (f < 0.1f)
        {
            success = GameConfig.GetString("LBL_FULLSUCCESS0");
        }
        return success;
    }

    //if put the addictional stone to enhance
    public string GetFinalSuccess(InvGameItem item)
    {
        // A small stone in the backpack with UseIcon1 set adds 1.0, which lifts any non-negative
        // base to the top label. VIP 7 to 9 adds 0.1 and VIP 10 or more adds 0.2; for example base
        // 55 at VIP 8 gives 0.65 and LBL_FULLSUCCESS6.
        string success = string.Empty;//the success_rate used with the stone(only one)
        float f = 0f;

        ///base on item info
        //base on upgrade chance
        if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel + 1))
        {
            f = EnhancePercent.m_Enhance_P[item.EnhancedLevel + 1].m_SuccessPercent / 100.0f;
        }

        //adding the stone's rate
        if (Hero.MyHero.HeroBackpack.GetItemAmount(EnhanceCalculate.smallstoneUID) >= 1 && StonePercentTip_Detail.Instance.UseIcon1)
        {
            f += 1.0f;
        }

        //adding the vip rate
        if (Hero.MyHero.VipLevel >= 7 && Hero.MyHero.VipLevel < 10)
        {
            f += 0.1f;
        }
        else if (Hero.MyHero.VipLevel >= 10)
        {
            f += 0.2f;
        }

        success = ReturnWrittingProperty(f);

        return success;
    }

    //if put the downrate stone to enhance
    public string GetDownSuccess(InvGameItem item)
    {
        // Starts from m_DownPercent for the next level and subtracts 1.0 when the player holds at
        // least one item with base UID 470001 and UseIcon2 is set, pushing any rate up to 100
        // below 0.1 and so to LBL_FULLSUCCESS0.
        string success = string.Empty;//the success_rate used with the stone(only one)
        float f = 0f;


        ///base on item info
        //base on upgrade chance
        if (EnhancePercent.m_Enhance_P.ContainsKey(item.EnhancedLevel + 1))
        {
            f = EnhancePercent.m_Enhance_P[item.EnhancedLevel + 1].m_DownPercent / 100.0f;
        }

        //adding the stone down's rate
        if (Hero.MyHero.HeroBackpack.GetItemAmount(470001) >= 1 && StonePercentTip_Detail.Instance.UseIcon2)
        {
            f -= 1.0f;
        }
        success = ReturnWrittingProperty(f);

        return success;
    }
    #endregion
    #endregion
}
