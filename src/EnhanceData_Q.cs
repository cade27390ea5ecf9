/// <summary>
/// A row of the EnhanceConfig_Q table: the first material an item of a quality needs to reach an
/// enhance level.
/// </summary>
public struct EnhanceData_Q
{
    public int m_Quality;
    public int m_time;
    public int m_material1;
    public int m_NeedAmount1;
}
