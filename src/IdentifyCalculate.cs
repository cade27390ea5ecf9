/*
 * Computes identification costs and collects identifiable items. GetItemAmount rebuilds the
 * enhance panel's list of identifiable items. GetIdentifyPrice turns an item's level, slot and
 * quality into a cost and, as a side effect, sets iscoins to the currency of that cost. The two
 * Calcul methods give the quality and part factors on their own.
 */
using UnityEngine;

public class IdentifyCalculate : MonoBehaviour
{
   public static IdentifyCalculate mInstance;

   public static IdentifyCalculate Instace { get { return mInstance; } }

   /// <summary>
   /// Indexed by the item's slot value cast to int. With 11 entries, it covers slot values 0 to 10.
   /// </summary>
   private static float[] COST_EPART_MODULUS = { 0f, 2f, 1f, 1.5f, 1.0f, 1.2f, 1f ,0f,0f, 1f, 1f };
   /// <summary>
   /// Indexed by ItemQuality, 0 to 5.
   /// </summary>
   private static int[] COST_QUALITY_MODULUS = { 1, 2, 4, 6, 8, 10 };

   void Awake()
   {
       mInstance = this;
       iscoins = true;

   }

   /// <summary>
   /// 是否消耗金币
   /// </summary>
   public bool iscoins
   {
       get;
       set;
   }
   
    /// <summary>
    /// 获得当前可鉴定物品
    /// </summary>
    /// <returns></returns>
   
    public int GetItemAmount()
    {
        int iCount = 0;
        // The list is cleared and refilled on each call. An item counts when it has at least one
        // hidden property, taken from the backpack first and then from the equipped items.
        UIEnhancePanel.Instance.Identify_item_list.Clear();
        for (int i = 0, imax = Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i < imax; i++)
        {

            InvGameItem item = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item != null && item.HideEquipProperty != null && item.HideEquipProperty.Count>0)
            {
                UIEnhancePanel.Instance.Identify_item_list.Add(item.ItemUID,item);
                iCount++;
            }

        }

        for (int i = 0, imax = Hero.MyHero.myRoleData.Equipments.Length; i < imax; i++)
        {

            InvGameItem item = Hero.MyHero.myRoleData.Equipments[i];
            if (item != null && item.HideEquipProperty != null && item.HideEquipProperty.Count>0)
            {
                UIEnhancePanel.Instance.Identify_item_list.Add(item.ItemUID, item);
                iCount++;
            }
        }

        return iCount;
    }

    /// <summary>
    /// 计算鉴定消耗 
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public int GetIdentifyPrice(InvGameItem item)
    {
        int iGold = 0;
        // Example: an unidentified quality 2 item of internal level 10 whose slot factor is 2
        // costs 5000 + 80*10*2*4 = 11400 gold. An identified one costs 2000 + 30*10*2*4 = 6800.
        if (item.IsIdentify == 0)
        {
            if (item.ItemQuality == 2)
            {
                iscoins = true;
                iGold = (int)(5000 + 80 * item.ItemInternalLevel * COST_EPART_MODULUS[(int)item.baseItem.slot] * COST_QUALITY_MODULUS[item.ItemQuality]);
            }
            else
            {
                // Any quality other than 2 sets iscoins false and uses far smaller rates, and the
                // int cast drops fractions. Example: unidentified quality 3, level 10, slot factor
                // 1 gives 50 + 0.5*10*1*6 = 80.
                iscoins = false;
                iGold = (int)(50 + 0.5 * item.ItemInternalLevel * COST_EPART_MODULUS[(int)item.baseItem.slot] * COST_QUALITY_MODULUS[item.ItemQuality]);
            }
        }
        else
        {
            if (item.ItemQuality == 2)
            {
                iscoins = true;
                iGold = (int)(2000 + 30 * item.ItemInternalLevel * COST_EPART_MODULUS[(int)item.baseItem.slot] * COST_QUALITY_MODULUS[item.ItemQuality]);
            }
            else
            {
                iscoins = false;
                iGold = (int)(20 + 0.2 * item.ItemInternalLevel * COST_EPART_MODULUS[(int)item.baseItem.slot] * COST_QUALITY_MODULUS[item.ItemQuality]);
            }
        }

        // 使用VIP优惠价格计算关系
        int iVipEquip = 0;
        if (GameConfig.Instance.VipConfiger.GetVipPow(Hero.MyHero.VipLevel, EVipPowType.EVPT_IDENTIFY, out iVipEquip) == true)
        {
            // A VIP identify discount is a percentage taken off with integer division. Example:
            // 11400 with a discount of 10 gives 11400*90/100 = 10260.
            iGold = iGold * (100-iVipEquip)/100 ;
        }

        return iGold;
    }

    /// <summary>
    /// 计算R_quality
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public int Calcul_R_quality(InvGameItem item)
    {
        // Quality 0 to 5 maps to 1, 2, 4, 6, 8 and 10, the same values as COST_QUALITY_MODULUS.
        // Any other quality keeps 1.
        int R_quality = 1;

        if (item.ItemQuality == 0)
        {
            R_quality = 1;
        }
        if (item.ItemQuality == 1)
        {
            R_quality = 2;
        }
        if (item.ItemQuality == 2)
        {
            R_quality = 4;
        }
        if (item.ItemQuality == 3)
        {
            R_quality = 6;
        }
        if (item.ItemQuality == 4)
        {
            R_quality = 8;
        }
        if (item.ItemQuality == 5)
        {
            R_quality = 10;
        }

        return R_quality;

    }

    /// <summary>
    /// 计算R_part
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public float Calcul_R_part(InvGameItem item)
    {
        // Leg is 1.2, body 1.5, weapon 2, and every other part 1.
        float R_part = 1;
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
            R_part = 2;
        }
        else
        {
            R_part = 1;
        }

        return R_part;

    }

}
