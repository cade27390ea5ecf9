using UnityEngine;

/// <summary>
/// Sits on the big map's camera, which draws the radar icons; the drawing is the engine's.
/// </summary>
public class Radar : MonoBehaviour
{
}
