/// <summary>
/// The local player: role data, bag, money and talent points.
/// </summary>
public class Hero
{
    public static Hero MyHero;

    public enum E_ATTR_DATA
    {
        GOLD,
        VIPGOLD,
    }

    public delegate void OnAttrDataChanged(Hero.E_ATTR_DATA type);
    public event OnAttrDataChanged onAttrDataChanged;

    public RoleDataRaw myRoleData = new RoleDataRaw();
    public Backpack HeroBackpack = new Backpack();
    public int RemainTalentPoint;
    private int mVipGold;

    public int Gold
    {
        get { return myRoleData.Gold; }
        set
        {
            myRoleData.Gold = value;
            RaiseAttrDataChanged(E_ATTR_DATA.GOLD);
        }
    }

    /// <summary>
    /// Diamonds, bought with money through the server.
    /// </summary>
    public int VipGold
    {
        get { return mVipGold; }
        set
        {
            mVipGold = value;
            RaiseAttrDataChanged(E_ATTR_DATA.VIPGOLD);
        }
    }

    public void AddGold(int nGold)
    {
        Gold += nGold;
    }

    /// <summary>
    /// Puts the item into the bag; false when it does not fit.
    /// </summary>
    public bool PickupDropItem(InvGameItem item, bool bMerge)
    {
        return HeroBackpack.AddItem(item, bMerge);
    }

    private void RaiseAttrDataChanged(E_ATTR_DATA type)
    {
        if (onAttrDataChanged != null)
        {
            onAttrDataChanged(type);
        }
    }
}
