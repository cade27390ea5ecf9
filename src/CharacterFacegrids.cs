using UnityEngine;

/// <summary>
/// The row of role slot buttons on the character select screen.
/// </summary>
public class CharacterFacegrids : MonoBehaviour
{
    public static CharacterFacegrids Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
