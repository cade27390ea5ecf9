using UnityEngine;

/// <summary>
/// On an award button of the day activeness page: which award it claims.
/// </summary>
public class GetReward_Button : MonoBehaviour
{
    public int m_index;
}
