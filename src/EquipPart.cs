/// <summary>
/// The parts of the preview model that an item dresses.
/// </summary>
public enum EquipPart
{
    EPart_Weapon,
    EPart_Body,
    EPart_Leg,
    EPart_Wing,
    EPart_Fashion,
    EPartMax,
}
