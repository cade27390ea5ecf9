/// <summary>
/// A map of the Scene table: its id, the name shown for it and its type.
/// </summary>
public class SceneInfo
{
    public int m_ID;
    public string m_DescName;
    public int m_MapType;
}
