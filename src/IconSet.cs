using UnityEngine;

/// <summary>
/// The icon atlases, by index (23 holds the kite skills), from Resources/Atlas.
/// </summary>
public class IconSet
{
    private const int AtlasCount = 24;

    public UIAtlas[] m_AtlasData
    {
        get
        {
            UIAtlas[] atlases = new UIAtlas[AtlasCount];
            for (int i = 0; i < AtlasCount; i++)
            {
                atlases[i] = Resources.Load("Atlas/Icon" + i, typeof(UIAtlas)) as UIAtlas;
            }
            return atlases;
        }
    }
}
