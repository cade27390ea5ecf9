/// <summary>
/// The blinking marks that tell of something new.
/// </summary>
public enum E_FLASH_TYPE
{
    EFT_LOGIN,
}
