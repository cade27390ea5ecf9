/// <summary>
/// A map of the Scene table: its id and the name shown for it.
/// </summary>
public class SceneInfo
{
    public int m_ID;
    public string m_DescName;
}
