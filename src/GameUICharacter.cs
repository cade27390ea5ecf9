using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character select screen: the account's role slots, each with its model, and the creation
/// page with its faces and role types.
/// </summary>
public class GameUICharacter : MonoBehaviour
{
    public enum E_UISTATUS
    {
        E_STATUS_SELECT,
        E_STATUS_CREATE
    }

    public static GameUICharacter Instance;
    public List<GameObject> characters = new List<GameObject>();
    public GameObject ob_character;
    public UISprite[] face_check;
    public GameObject m_createPage;
    public GameObject Btn_role1;
    /// <summary>
    /// Set once the slots are filled.
    /// </summary>
    public bool IsFinish;
    public int m_lockerFace;
    public int m_lockerRoleType;

    void Awake()
    {
        Instance = this;
        SetCurStatue(E_UISTATUS.E_STATUS_SELECT);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Fills each slot with its role, and locks the slots past those available.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < characters.Count; i++)
        {
            LockerRoleDummy dummy = characters[i].GetComponent<LockerRoleDummy>();
            dummy.m_locked.enabled = i >= Hero.MyHero.MaxCountOfAvailableSlot;
            RoleLoginData data = RoleLoginDataHandle.Instance.GetRoleData(i);
            if (data != null)
            {
                dummy.SetRoleData(data);
            }
        }
        IsFinish = true;
    }

    public void SetCurStatue(E_UISTATUS status)
    {
        m_createPage.SetActive(status == E_UISTATUS.E_STATUS_CREATE);
    }

    /// <summary>
    /// The face the new role is created with.
    /// </summary>
    public void SetLockerFace(int nFace)
    {
        m_lockerFace = nFace;
    }
}
