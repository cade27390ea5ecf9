using UnityEngine;

/// <summary>
/// A player's movement in the level.
/// </summary>
public class CharacterMovementMotor : MonoBehaviour
{
}
