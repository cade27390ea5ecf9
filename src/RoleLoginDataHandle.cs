using System.Collections.Generic;

/// <summary>
/// The account's roles as the login reply lists them, by slot.
/// </summary>
public class RoleLoginDataHandle
{
    private static RoleLoginDataHandle mInstance;
    public static RoleLoginDataHandle Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new RoleLoginDataHandle();
            }
            return mInstance;
        }
    }

    public List<RoleLoginData> m_roles = new List<RoleLoginData>();

    /// <summary>
    /// Null for an empty slot.
    /// </summary>
    public RoleLoginData GetRoleData(int slot)
    {
        return slot < m_roles.Count ? m_roles[slot] : null;
    }
}
