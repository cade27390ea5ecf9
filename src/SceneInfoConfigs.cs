using System.Collections.Generic;

/// <summary>
/// The Scene table, by map id.
/// </summary>
public class SceneInfoConfigs
{
    private Dictionary<int, SceneInfo> mScenes = new Dictionary<int, SceneInfo>();

    public SceneInfoConfigs(List<Dictionary<string, string>> rows)
    {
        foreach (Dictionary<string, string> row in rows)
        {
            SceneInfo info = new SceneInfo();
            info.m_ID = int.Parse(row["id"]);
            info.m_DescName = row["DescName"];
            info.m_MapType = int.Parse(row["type"]);
            mScenes[info.m_ID] = info;
        }
    }

    /// <summary>
    /// Null for a map the table does not hold.
    /// </summary>
    public SceneInfo FindSceneInfo(int mapID)
    {
        SceneInfo info;
        return mScenes.TryGetValue(mapID, out info) ? info : null;
    }
}
