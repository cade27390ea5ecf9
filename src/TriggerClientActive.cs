using UnityEngine;

/// <summary>
/// A trigger of the level that the client sets off.
/// </summary>
public class TriggerClientActive : MonoBehaviour
{
}
