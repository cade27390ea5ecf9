/// <summary>
/// The part of the body an item is worn on, as the slot column of the ItemBase table holds it; the
/// value indexes the per-part price factors.
/// </summary>
public enum EQUIP_PART
{
    EPART_NONE = 0,
    EPART_WEAPON = 1,
    EPART_BODY = 3,
    EPART_LEG = 5,
    EPART_WING = 7,
    EPART_FASHION = 8,
}
