/// <summary>
/// Awards the client asks the server for, key 107 of op 162.
/// </summary>
public enum AWARD_OP_CODE : byte
{
    OP_CLIENT_REQUIRE_PREPAID_AWARD = 1,
}
