/// <summary>
/// A row of the EnhanceConfig_L table: the second material an item of a level band (its level / 10)
/// needs to reach an enhance level.
/// </summary>
public struct EnhanceData_L
{
    public int m_LV;
    public int m_time;
    public int m_material2;
    public int m_NeedAmount2;
}
