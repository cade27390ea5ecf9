/// <summary>
/// The range of a property's star rating.
/// </summary>
public enum EStarValue
{
    MinValue = 1,
    MaxValue = 10,
}
