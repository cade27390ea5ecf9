/// <summary>
/// The dialogs of the first recharge gift.
/// </summary>
public enum FirstConsumptionType
{
    rewardList,
    packFull,
}
