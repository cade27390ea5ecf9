using UnityEngine;

/// <summary>
/// An item template from the ItemBase table.
/// </summary>
public class ItemBase
{
    public int uid;
    public string name;
    public int quality;
    public int maxOfStack;
    public string iconName;
    public string iconAtlasName;
    public int type;
    public EQUIP_PART slot;
    public int atkValue;
    public int defValue;
    public int limitrole;
    public int limitlevel;
    public int durabilityValue;
    public int sellPrice;
    public string description;

    /// <summary>
    /// The part of the preview model an item of the slot dresses; EPartMax for none.
    /// </summary>
    public static EquipPart ConvertFromSlot(EQUIP_PART slot)
    {
        switch (slot)
        {
            case EQUIP_PART.EPART_WEAPON: return EquipPart.EPart_Weapon;
            case EQUIP_PART.EPART_BODY: return EquipPart.EPart_Body;
            case EQUIP_PART.EPART_LEG: return EquipPart.EPart_Leg;
            case EQUIP_PART.EPART_WING: return EquipPart.EPart_Wing;
            case EQUIP_PART.EPART_FASHION: return EquipPart.EPart_Fashion;
        }
        return EquipPart.EPartMax;
    }

    /// <summary>
    /// The colour of the template's quality, behind its icon.
    /// </summary>
    public Color iconColor
    {
        get { return Tools.GetColorByQuality(quality); }
    }

    /// <summary>
    /// The atlas that holds the icon, from Resources/Atlas.
    /// </summary>
    public UIAtlas iconAtlas
    {
        get { return Resources.Load("Atlas/" + iconAtlasName, typeof(UIAtlas)) as UIAtlas; }
    }
}
