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
