/*
 * Keeps the daily login reward data in a lazily created singleton. LoadDictionary unpacks a server
 * message into per-day claim states, reward items, a replacement price and claim results, all kept
 * in data order: index = day of week with Sunday 0, and index 7 for the extra reward. UI code uses
 * eight slots instead, and GetState, GetItem and SendCmdReward translate between the two through
 * ItemPosID. A claim goes from OnTouchID to SendCmdReward, which blocks further sends until
 * LoadRewardSuccess receives the server's result, unlocks and picks the dialog.
 */
using System.Collections.Generic;

public class EveryDayRewardData
{
    /// <summary>
    /// The confirm button compares this price with VipGold; 521 holds until LoadRewardPatch
    /// overwrites it.
    /// </summary>
    public int ReplacementMoney = 521;
    private static EveryDayRewardData mInstance = null;
    public static EveryDayRewardData instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new EveryDayRewardData();
            }

            return mInstance;
        }
    }

    /// <summary>
    /// The first read of isShowRewardBoxFlag uses this up, and Clear sets it again.
    /// </summary>
    private bool firstIntoGameFlag = true;
    /// <summary>
    /// Can be true at most once per Clear. The first read with todayID inside the list clears
    /// firstIntoGameFlag whatever it returns, and it returns true only when today's entry is
    /// nonzero. todayID indexes the list directly because the list is in data order.
    /// </summary>
    public bool isShowRewardBoxFlag
    {
        get
        {
            if (todayID < EveryDayRewardState.Count && firstIntoGameFlag)
            {
                firstIntoGameFlag = false;
                if (EveryDayRewardState[todayID] == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Stays 6 until LoadTodayID sets the real day; DayOfWeek counts Sunday as 0, matching the
    /// data-order indices.
    /// </summary>
    private int todayID = 6;

    List<int> mEveryDayRewardState;
    public List<int> EveryDayRewardState
    {
        get
        {
            if (mEveryDayRewardState == null)
            {
                mEveryDayRewardState = new List<int>();
            }

            return mEveryDayRewardState;
        }
    }

    public int IsShowExp { get; set; }

    List<EveryDayItem> mEveryDayRewardItems;
    public List<EveryDayItem> EveryDayRewardItems
    {
        get
        {
            if (mEveryDayRewardItems == null)
            {
                mEveryDayRewardItems = new List<EveryDayItem>();
            }

            return mEveryDayRewardItems;
        }
    }

    public void Clear()
    {
        firstIntoGameFlag = true;
    }
    public void LoadTodayID()
    {
        todayID = (int)System.DateTime.Now.DayOfWeek;
    }

    /// <summary>
    /// Example: UI slot 0 (Monday) reads data index 1, UI slot 6 (Sunday) reads index 0, and UI
    /// slot 7 reads index 7; a slot outside 0..7 throws IndexOutOfRangeException.
    /// </summary>
    static int[] ItemPosID = new[] { 1, 2, 3, 4, 5, 6, 0, 7 };    //UI对应数据库中顺序的表

    /// <summary>
    /// todayID is refreshed first because LoadRewardState classifies entries against it. Keys 4, 5,
    /// 7 and 6 go to state, items, replacement price and claim result; other keys are ignored.
    /// </summary>
    public void LoadDictionary(Dictionary<byte, object> dict)
    {
        LoadTodayID();
        foreach (var item in dict)
        {
            if (item.Key == 4)
            {
                LoadRewardState(item.Value.ToString());
            }
            else if (item.Key == 5)
            {
                LoadRewardItems(item.Value.ToString());
            }
            else if (item.Key == 7)
            {
                LoadRewardPatch(item.Value.ToString());
            }
            else if (item.Key == 6)
            {
                LoadRewardSuccess(item.Value.ToString());
            }
        }
    }


    int curSlotID;

    public void SendCmdReward(int slot = -1)
    {
        // Only one claim may be pending; LoadRewardSuccess clears the lock when the reply arrives.
        if (lockSend)
        {
            return;
        }

        if (slot == -1)
        {
            slot = curSlotID;
        }

        Dictionary<byte, object> dict = new Dictionary<byte, object>();
        // The server gets the data-order index as text; for example, UI slot 6 sends "0".
        dict.Add(101, ItemPosID[slot].ToString());
        Game.Instance.SendToServer(Game.OP_ACTIVITY, dict, true);
        lockSend = true;
    }

    void Start()
    {
        todayID = (int)System.DateTime.Now.DayOfWeek;
    }

    public void OnTouchID(int slot, int type)
    {
        // Stored before any check so that the dialog's confirm button, which passes no slot,
        // claims this same slot.
        curSlotID = slot;
        // IsEmpty is true when the backpack lacks room, and then dialog 1 is shown instead of
        // claiming.
        if (IsEmpty(slot))
        {
            EveryDayRewardBox.instance.setDialogType(1, GetItem(slot));
            return;
        }

        // Type 2 opens dialog 2, type 1 claims at once, and any other type does nothing.
        switch (type)
        {
            case 2:
                EveryDayRewardBox.instance.setDialogType(2, GetItem(slot));
                break;

            case 1:
                SendCmdReward(slot);
                break;
        }
    }

    bool lockSend;

    /// <summary>
    /// Returns true when free grids fall short. One grid is needed, or none for a stackable reward
    /// that is the uid 777777 item or already has a backpack stack with LeftCountOfStack at least
    /// the reward count. Example: 0 free grids and a reward of 5 whose stack has 10 left gives
    /// nTimes 0, and 0 &gt;= 0 lets the claim proceed.
    /// </summary>
    bool IsEmpty(int slot)
    {
        int nTimes = 1;

        // Determine if there any blank grid is enough for the item(s) of reward
        int nSpaces = Hero.MyHero.HeroBackpack.GridEmptyNum();
        EveryDayItem erDayItem = GetItem(slot);
        if (erDayItem != null && erDayItem.item.maxOfStack > 1)
        {
            if (erDayItem.item.uid == 777777)
            {
                nTimes -= 1;    // If gaining bag of gold, gainable until bag overload
            }
            else
            {
                InvGameItem tItem = Hero.MyHero.HeroBackpack.GetItemByBaseUID(erDayItem.item.uid, 1);
                if (tItem != null && tItem.LeftCountOfStack >= erDayItem.num)
                {
                    nTimes -= 1;
                }
            }
        }

        if (nSpaces >= nTimes)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// For a day slot, shows dialog 0 as soon as any other day slot 0..6 has a nonzero state, and
    /// dialog 3 only when all six others read 0 (ii then reaches 7). Slot 7 always gets dialog 0.
    /// </summary>
    void setShowDialog(int slot)
    {
        if (slot != 7)
        {
            int ii = 0;

            for (ii = 0; ii < 7; ++ii)
            {
                if (ii == slot)
                {
                    continue;
                }

                if (GetState(ii) == 0)
                {
                    continue;
                }

                EveryDayRewardBox.instance.setDialogType(0, GetItem(slot));
                break;
            }

            if (ii == 7)
            {
                EveryDayRewardBox.instance.setDialogType(3, GetItem(slot));
            }
        }
        else
        {
            EveryDayRewardBox.instance.setDialogType(0, GetItem(slot));
        }
    }

    #region Loading

    /// <summary>
    /// Parses "slot,success", where slot is a data-order index; a missing or unparsable field stays
    /// 0, which counts as failure and shows dialog 4.
    /// </summary>
    void LoadRewardSuccess(string successString)
    {

        string[] strings = successString.Split(',');

        int success = 0;

        int slot = 0;


        for (int i = 0; i < strings.Length; i++)
        {
            if (i == 0)
            {
                int.TryParse(strings[i], out slot);
            }
            else if (i == 1)
            {
                int.TryParse(strings[i], out success);
            }
        }

        if (success == 1)
        {
            int tPos = 0;
            // Maps the data index back to its UI position by searching ItemPosID; for example,
            // server slot 0 gives tPos 6. An unmatched value leaves tPos at 0.
            for (int i = 0; i <= 7; ++i)
            {
                if (slot == ItemPosID[i])
                {
                    tPos = i;
                    break;
                }
            }
            setShowDialog(tPos);
        }
        else
        {
            EveryDayRewardBox.instance.setDialogType(4, null);
        }

        // Cleared on both success and failure, so SendCmdReward works again.
        lockSend = false;
    }

    /// <summary>
    /// Only the second comma field is used. int.TryParse writes 0 into ReplacementMoney if that
    /// field is unparsable; without a second field, the old value stays.
    /// </summary>
    void LoadRewardPatch(string patchString)
    {
        string[] strings = patchString.Split(',');
        for (int i = 0; i < strings.Length; i++)
        {
            if (i == 0)
            {
                continue;
            }
            else if (i == 1)
            {
                int.TryParse(strings[i], out ReplacementMoney);
            }
        }
    }

    /// <summary>
    /// Rebuilds the list with one code per comma field. 0 marks a nonzero field, and 1 a claimable
    /// entry: today, or index 7 once all seven earlier fields were nonzero. 2 marks an unclaimed
    /// earlier day, and 3 any other zero field. Example for Wednesday (todayID 3) and
    /// "1,0,0,0,0,0,0,0": codes 0,2,2,1,3,3,3,3, and the login flash turns on.
    /// </summary>
    void LoadRewardState(string StateString)
    {
        string[] strings = StateString.Split(',');

        EveryDayRewardState.Clear();

        int tDay = todayID;
        int tNum = 0;

        // Sunday counts as the last day of the week, so on Sunday every zero field from 1 to 6
        // becomes 2.
        if (tDay == 0) { tDay = 7; }

        bool bFlash = false;

        for (int i = 0; i < strings.Length; i++)
        {
            int value = 0;
            int.TryParse(strings[i], out value);

            if (i < tDay && value == 0 && i != 0)
            {
                EveryDayRewardState.Add(2);
            }
            else if (value == 0)
            {
                if (i == todayID)
                {
                    EveryDayRewardState.Add(1);
                    bFlash = true;
                }
                else if (i == 7 && tNum == 7)
                {
                    EveryDayRewardState.Add(1);
                    bFlash = true;
                }
                else
                {
                    EveryDayRewardState.Add(3);
                }
            }
            else
            {
                tNum++;
                EveryDayRewardState.Add(0);
            }
        }

        if (bFlash)
        {
            UIFlashFlag.Instance.FlashChange(E_FLASH_TYPE.EFT_LOGIN, true);
        }
        else
        {
            UIFlashFlag.Instance.FlashChange(E_FLASH_TYPE.EFT_LOGIN, false);
        }
    }

    /// <summary>
    /// The list is read through ItemPosID; a slot beyond the list reads 0.
    /// </summary>
    public int GetState(int slot)
    {
        // The slot must be 0..7, because ItemPosID is indexed before the range check.
        if (ItemPosID[slot] < EveryDayRewardState.Count)
        {
            int nState = EveryDayRewardState[ItemPosID[slot]];
            return nState;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Entries are split on ';', each holding "itemID,count". An entry with fewer than two fields
    /// is dropped and later entries shift down; a trailing ';', for example, yields an empty entry
    /// that is skipped.
    /// </summary>
    void LoadRewardItems(string ReardString)
    {
        string[] strings = ReardString.Split(';');
        EveryDayRewardItems.Clear();

        for (int i = 0; i < strings.Length; i++)
        {
            string[] numsItem = strings[i].Split(',');

            // Every reload creates new item objects, and EveryDayRewardSlot.UpdateItem redraws
            // when the reference changes.
            EveryDayItem itemTmp = new EveryDayItem();

            if (numsItem.Length > 0)
            {
                int item = 0;
                int.TryParse(numsItem[0], out item);
                itemTmp.item = GameConfig.Instance.ItemDatabase.FindItemByID(item);
            }

            if (numsItem.Length > 1)
            {
                int num = 0;
                int.TryParse(numsItem[1], out num);
                itemTmp.num = num;

                EveryDayRewardItems.Add(itemTmp);
            }
        }
    }

    public EveryDayItem GetItem(int slot)
    {
        // Returns null when the mapped index is past the loaded items.
        if (ItemPosID[slot] < EveryDayRewardItems.Count)
        {
            EveryDayItem tItem = EveryDayRewardItems[ItemPosID[slot]];

            return tItem;
        }
        else
        {
            return null;
        }
    }

    #endregion
}
