using UnityEngine;
using common;

/// <summary>
/// A role type button of the creation page.
/// </summary>
public class LockerRoomButtonRoleType : MonoBehaviour
{
    public int m_roleType = (int)ClientInfo.WARRIOR;

    /// <summary>
    /// Makes this button's role type the one chosen.
    /// </summary>
    public void Initialize()
    {
        GameUICharacter.Instance.m_lockerRoleType = m_roleType;
    }
}
