using System.Collections.Generic;

/// <summary>
/// The first recharge gift: its state from the server (key 15 of op 162) and its claim.
/// </summary>
public class FirstConsumptionData
{
    private static FirstConsumptionData mInstance;
    public static FirstConsumptionData instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new FirstConsumptionData();
            }
            return mInstance;
        }
    }

    public int GetRewardButtonStatus;

    public void LoadDictionary(Dictionary<byte, object> dict)
    {
        object status;
        if (dict.TryGetValue(15, out status))
        {
            GetRewardButtonStatus = (int)status;
        }
    }

    /// <summary>
    /// True when the bag has no room for the gift.
    /// </summary>
    public bool IsEmpty()
    {
        return Hero.MyHero.HeroBackpack.IsFull();
    }

    public void SendCmdReward(AWARD_OP_CODE op)
    {
        Dictionary<byte, object> fields = new Dictionary<byte, object>();
        fields.Add(107, (byte)op);
        Game.Instance.SendToServer(Game.OP_ACTIVITY, fields, true);
    }
}
