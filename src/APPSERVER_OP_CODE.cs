/// <summary>
/// The state of the first recharge gift, as the server gives it.
/// </summary>
public enum APPSERVER_OP_CODE
{
    REWARD_STATUS_CANNOT_GET_AWARD = 0,
    REWARD_STATUS_CAN_GET_AWARD = 1,
    REWARD_STATUS_GOT_AWARD = 2,
}
