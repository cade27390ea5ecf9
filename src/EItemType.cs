/// <summary>
/// The type column of the ItemBase table. Types up to WING3 are worn; each name is also the string
/// table key of the type label.
/// </summary>
public enum EItemType
{
    WEAPON = 0,
    HELM = 1,
    Portrait = 10,
    FCard = 11,
    WING3 = 14,
    POTION = 20,
    MATERIAL = 21,
    GEM = 22,
}
