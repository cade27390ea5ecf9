using UnityEngine;

/// <summary>
/// A player's health.
/// </summary>
public class Health : MonoBehaviour
{
}
