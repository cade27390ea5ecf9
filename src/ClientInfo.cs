namespace common
{
    /// <summary>
    /// Character classes, as RoleType holds them.
    /// </summary>
    public enum ClientInfo
    {
        WARRIOR = 1,
        MAGE = 2,
        RANGER = 3,
        MONK = 4,
    }
}
