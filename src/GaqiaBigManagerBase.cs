/// <summary>
/// A big prize of a lottery box.
/// </summary>
public class GaqiaBigManagerBase : GaqiaManagerBase
{
}
