/// <summary>
/// The answer to a warehouse row unlock.
/// </summary>
public enum ErrorUnlockWarehousepage
{
    ERROR_unlockok = 0,
    ERROR_unlockfail = 1,
}
