/// <summary>
/// The powers a VIP level grants, as the type column of the Vip table names them.
/// </summary>
public enum EVipPowType
{
    EVPT_ENHANCE_RATE,
    EVPT_IDENTIFY,
    EVPT_EQUIPHOLD_RATE,
    EVPT_FIXPRICE,
    EVPT_SELLPRICE,
}
