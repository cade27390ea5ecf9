/*
 * Gathers the items that can be washed and prices a wash. GetItemAmount rebuilds UIEnhancePanel's
 * Wash_item_list from the backpack, then from the equipped items, keyed by item UID. GetWashyPrice
 * multiplies the part factor and the quality factor with the item level. As a side effect it sets
 * iscoins, which callers read afterwards to choose the currency label.
 */
using UnityEngine;

public class WashCalculate : MonoBehaviour
{
    #region Instance
    public static WashCalculate mInstance;

    public static WashCalculate Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;
        // The default is true until a price has been computed.
        this.iscoins = true;
    }
    #endregion
    public bool iscoins{ get; set; }

    public int GetItemAmount()
    {
        int nItemCount = 0;
        
        // The list is emptied first, so a call always reflects the current backpack and equipment.
        UIEnhancePanel.Instance.Wash_item_list.Clear();
        for (int i = 0, count = Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i < count; ++i)
        {
            InvGameItem item = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item != null)
            {
                UIEnhancePanel.Instance.Wash_item_list.Add(item.ItemUID, item);
                ++nItemCount;
            }
            
        }
        // Equipped items come after backpack items, which fixes their order in the wash grid.
        for (int j = 0, countj = Hero.MyHero.myRoleData.Equipments.Length; j < countj; ++j)
        {
            InvGameItem itemj = Hero.MyHero.myRoleData.Equipments[j];
            if (itemj != null)
            {
                UIEnhancePanel.Instance.Wash_item_list.Add(itemj.ItemUID, itemj);
                ++nItemCount;
            }
        }
        return nItemCount;
    }
	
	

    //计算装备洗练价格
	public int GetWashyPrice (InvGameItem item) 
	{
        int washyPrice = 0;
		
		// The branches depend on IsIdentify. A value other than 0 or 1 returns 0 and leaves
		// iscoins unchanged.
		if (item.IsIdentify == 0) 
		{
			//装备洗练(未鉴定)
            if (item.ItemQuality == 2) 
			{ //史诗装备洗练费用 
                this.iscoins = true;
				// Example: level 10 weapon of quality 2 gives 5000 + 80*10*2.0*4 = 11400, with
				// iscoins true.
				washyPrice = (int)(5000 + 80 * item.ItemLevel * Calcul_R_part(item) * Calcul_R_quality(item));
            }
            else 
			{ //其他品质
                this.iscoins = false;
                // Example: level 20 body piece of quality 1 gives 50 + 0.5*20*1.5*2 = 80, with
                // iscoins false. The cast truncates any fraction.
                washyPrice = (int)(50 + 0.5f * item.ItemLevel * Calcul_R_part(item) * Calcul_R_quality(item));
            }
		} 
		else if (item.IsIdentify == 1) 
		{
			//装备洗练(已鉴定)
            if (item.ItemQuality == 2) 
			{ //史诗装备洗练费用 
                this.iscoins = true;
				washyPrice = (int)(2000 + 30 * item.ItemLevel * Calcul_R_part(item) * Calcul_R_quality(item));
            }
            else 
			{ //其他品质
				this.iscoins = false;
                // The identified rates are lower: a level 10 weapon of quality 1 gives 20 +
                // 0.2*10*2.0*2 = 28.
                washyPrice =(int)(20 + 0.2f * item.ItemLevel * Calcul_R_part(item) * Calcul_R_quality(item));
			}
		}
        return washyPrice;
	}

    //计算装备质量的品质系数
    public int Calcul_R_quality(InvGameItem item)
    {
        // Qualities 0 to 5 map to 1, 2, 4, 6, 8 and 10. Any other quality keeps 1.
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

    //计算装备部位的部位系数
    public float Calcul_R_part(InvGameItem item)
    {
        // Leg is 1.2, body 1.5 and weapon 2.0; every other part is 1.0.
        float R_part=1;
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
             R_part = 1.0f;
        }
        return R_part;
    }
  
}
