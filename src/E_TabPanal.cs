/// <summary>
/// The tabs of the activity panel; each name is also the string table key of its title.
/// </summary>
public enum E_TabPanal
{
    ETP_CumulativeRecharge,
    ETP_FirstConsumption,
    ETP_ExchagePanel,
    ETP_WarmPrompt,
    ETP_Actions,
    ETP_TimingGift,
    ETP_LotteryScore,
}
