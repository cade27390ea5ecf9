using UnityEngine;

/// <summary>
/// The left side of the mail page: the chosen attachment's details.
/// </summary>
public class sendmailleftshowpanel : MonoBehaviour
{
    public static sendmailleftshowpanel Instance;
    public GameObject LeftShow_HitHole_normal;
    public GameObject Data_NorDetail;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
