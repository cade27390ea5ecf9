/// <summary>
/// A small prize of a lottery box.
/// </summary>
public class GaqiaSmallManagerBase : GaqiaManagerBase
{
}
