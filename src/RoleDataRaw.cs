/// <summary>
/// The role record the server keeps for a character.
/// </summary>
public class RoleDataRaw
{
    public int Gold;
    public int RoleType;
    public int Sex;
    /// <summary>
    /// The worn items, one cell per equipment part; null where nothing is worn.
    /// </summary>
    public InvGameItem[] Equipments = new InvGameItem[11];
}
