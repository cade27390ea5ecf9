/// <summary>
/// The role record the server keeps for a character.
/// </summary>
public class RoleDataRaw
{
    public int Gold;
}
