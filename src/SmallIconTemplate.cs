using UnityEngine;

/// <summary>
/// A small prize icon around the lottery pot.
/// </summary>
public class SmallIconTemplate : MonoBehaviour
{
}
