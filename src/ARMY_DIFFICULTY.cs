namespace scene
{
    /// <summary>
    /// Level difficulties above normal.
    /// </summary>
    public enum ARMY_DIFFICULTY
    {
        HARD = 1,
        HELL = 2,
        NIGHTMARE = 3,
        INFENO = 4,
    }
}
