using UnityEngine;

/// <summary>
/// The identify tab of the workshop, holding its action buttons.
/// </summary>
public class P1_Identify : MonoBehaviour
{
    public static P1_Identify Instance;
    public GameObject Btn_Identify;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
