using UnityEngine;

/// <summary>
/// The wash tab of the workshop, holding its action buttons.
/// </summary>
public class P2_Wash : MonoBehaviour
{
    public static P2_Wash Instance;
    public GameObject Btn_Wash;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
