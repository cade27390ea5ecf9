using UnityEngine;

/// <summary>
/// A player's animations.
/// </summary>
public class PlayerAnimation : MonoBehaviour
{
}
