/// <summary>
/// Key 1 of a lottery request (op 148): the screen opened or closed, or a draw, plain or rare.
/// </summary>
public enum CODE_LOTTERY_PARAM : byte
{
    UI_OPEN = 1,
    UI_CLOSE = 2,
    LOTTERY = 3,
    LOTTERY_RARE = 4,
}
