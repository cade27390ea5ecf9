/// <summary>
/// Item quality, as ItemQuality holds it.
/// </summary>
public enum EItemQuality
{
    Excellent = 2,
}
