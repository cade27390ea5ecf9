using UnityEngine;

/// <summary>
/// A role slot of the character select screen: its role's login data (null for an empty slot),
/// its lock, and the role's model.
/// </summary>
public class LockerRoleDummy : InGameDummy
{
    public RoleLoginData loginData;
    public UISprite m_locked;

    public void SetRoleData(RoleLoginData data)
    {
        loginData = data;
        SetRoleData(data.RoleType, data.Sex, data.ModelIDs);
    }
}
