using UnityEngine;

/// <summary>
/// The kite skill chosen for upgrading.
/// </summary>
public class KiteSkillUpgradeSys : MonoBehaviour
{
    public static KiteSkillUpgradeSys Instance;
    public int m_UID;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
