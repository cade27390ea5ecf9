using UnityEngine;

/// <summary>
/// The enhance tab of the workshop, holding its action buttons.
/// </summary>
public class P0_Enhance : MonoBehaviour
{
    public static P0_Enhance Instance;
    public GameObject Btn_Enhance;
    public GameObject Btn_BuyMaterial;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
