/// <summary>
/// A soul skill as its slot shows it.
/// </summary>
public class SkillSlotInfo
{
    public string iconAtlasName;
    public string iconName;
    public string titleName;

    public UIAtlas iconAtlas
    {
        get { return UnityEngine.Resources.Load("Atlas/" + iconAtlasName, typeof(UIAtlas)) as UIAtlas; }
    }
}
