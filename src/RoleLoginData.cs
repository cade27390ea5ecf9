/// <summary>
/// A role as the login lists it: what the character select and a room show of it.
/// </summary>
public class RoleLoginData
{
    public int RoleType;
    public int Level;
    public string Name;
    public int RoleID;
    public int Sex;
    public int Face;
    public int[] ModelIDs;
}
