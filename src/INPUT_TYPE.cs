/// <summary>
/// What an input box accepts.
/// </summary>
public enum INPUT_TYPE
{
    NullType,
    OnlyNumber,
}
