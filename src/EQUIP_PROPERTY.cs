/// <summary>
/// Equipment property ids; each name is also the string table key of its line, "{0}" taking the value.
/// </summary>
public enum EQUIP_PROPERTY
{
    EP_NONE = 0,
    EP_ATK = 1,
    EP_DEF = 2,
    EP_HP = 3,
    EP_CRIT = 4,
}
