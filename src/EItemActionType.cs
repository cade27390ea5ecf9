/// <summary>
/// Where an item is acted on, as a cell's slot type gives it.
/// </summary>
public enum EItemActionType
{
    EIO_BACKPACK = 1,
    EIO_WAREHOUSE = 2,
    EIO_MAILSEND_BACKPACK = 3,
}
