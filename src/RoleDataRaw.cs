/// <summary>
/// The role record the server keeps for a character.
/// </summary>
public class RoleDataRaw
{
    public int Gold;
    public int RoleType;
    public int Sex;
    public int Level;
    public int FaceID;
    /// <summary>
    /// The models a room player is dressed in, one per equipment part.
    /// </summary>
    public int[] DressingModels = new int[11];
    /// <summary>
    /// The worn items, one cell per equipment part; null where nothing is worn.
    /// </summary>
    public InvGameItem[] Equipments = new InvGameItem[11];
}
