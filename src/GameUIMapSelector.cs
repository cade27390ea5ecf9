/// <summary>
/// Map Selector And MapShownMode
/// </summary>
using UnityEngine;

/// <summary>
/// Pairs a story ID with a difficulty code; GetModeName turns the code into display text through
/// GameConfig.GetDifficultName.
/// </summary>
public class MapShownMode
{
    public int storyID;
    public int difficult; // SceneInfo.IS_NORMAL...
    public MapShownMode(int nStoryID, int nDifficult)
    {
        storyID = nStoryID;
        difficult = nDifficult;
    }

    public string GetModeName()
    {   
        return GameConfig.GetDifficultName(difficult);
    }
}

public class GameUIMapSelector : MonoBehaviour
{
}
