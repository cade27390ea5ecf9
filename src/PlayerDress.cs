using UnityEngine;

/// <summary>
/// On a role's model: the item models it is dressed in.
/// </summary>
public class PlayerDress : MonoBehaviour
{
    public int[] m_DressingItems = new int[0];

    public void ChangeDressingItems(int[] modelIDs)
    {
        m_DressingItems = modelIDs;
    }
}
