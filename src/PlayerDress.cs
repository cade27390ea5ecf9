using UnityEngine;

/// <summary>
/// On a role's model: the item models it is dressed in.
/// </summary>
public class PlayerDress : MonoBehaviour
{
    public int[] m_DressingItems = new int[0];
    /// <summary>
    /// The item tried on each part, by EquipPart; 0 for none.
    /// </summary>
    public int[] m_PartModels = new int[(int)EquipPart.EPartMax];

    public void ChangeDressingItems(int[] modelIDs)
    {
        m_DressingItems = modelIDs;
    }

    public void ChangeDressingPart(EquipPart part, int baseItemID)
    {
        m_PartModels[(int)part] = baseItemID;
    }

    public void UnDressingPart(EquipPart part)
    {
        m_PartModels[(int)part] = 0;
    }
}
