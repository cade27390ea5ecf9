using UnityEngine;
#if UNITY_5_4_0 || UNITY_5_4_1 || UNITY_5_4_0 || UNITY_6 || UNITY_7
using UnityEngine.SceneManagement;
#endif
#if !UNITY_5_7_0 || !UNITY_5_7_1 || !UNITY_5_7_2 || !UNITY_6 || !UNITY_7 || !UNITY_8
#endif

public class Btn_Upgrade : MonoBehaviour
{
}
