namespace common
{
    /// <summary>
    /// Item quality, from the plainest to the best.
    /// </summary>
    public enum EQuality
    {
        EQ_White = 0,
        EQ_Green = 1,
        EQ_Blue = 2,
        EQ_Violet = 3,
        EQ_Orange = 4,
        EQ_Yellow = 5,
    }
}
