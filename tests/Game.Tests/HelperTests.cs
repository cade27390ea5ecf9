/*
 * Checks shared helpers directly: quality, friend, class, difficulty and channel colours, resource
 * paths, the asset loader, a disabled button and chat history. Unknown inputs fall back to white
 * or to an empty string, as the 99, 0 and 9 cases show. Most calls here go to static methods or
 * components created in the test, not through scene commands.
 */
using UnityEngine;
using Xunit;

/// <summary>The helpers and parts that many screens reach.</summary>
public class HelperTests : SceneTest
{
    [Fact]
    public void QualityNameClassDifficultyAndChannelColours()
    {
        // A known quality yields an opaque colour, and blue is checked to its exact 0–255
        // channels.
        Assert.Equal(1f, Tools.GetColorByQuality((int)common.EQuality.EQ_White).a);
        Color blue = Tools.GetColorByQuality((int)common.EQuality.EQ_Blue);
        Assert.Equal(new[] { 57f / 255f, 102f / 255f, 166f / 255f, 1f }, new[] { blue.r, blue.g, blue.b, blue.a });
        // Quality 99 has no mapping and falls back to white, compared by text.
        Assert.Equal(Color.white.ToString(), Tools.GetColorByQuality(99).ToString());
        Assert.Equal("[0ac80a]", Tools.GetColorReturnString((int)common.EQuality.EQ_Green));
        Assert.Equal("[ffffff]", Tools.GetColorReturnString(99));
        // A friend's name is wrapped in the cyan code with brackets and closed by [-].
        Assert.Equal("[31ddef]【Ann】[-]", Tools.GetFriendColorName("Ann"));
        Assert.Equal("ladder-monk-icon", Tools.GetRoleImgNameByStyle((int)common.ClientInfo.MONK));
        Assert.Equal(string.Empty, Tools.GetRoleImgNameByStyle(0));
        Assert.Equal("[FF0000]", Tools.GetColorByDifficulty((int)scene.ARMY_DIFFICULTY.INFENO));
        Assert.Equal(string.Empty, Tools.GetColorByDifficulty(0));
        Assert.Equal("[ce7013]", WG_share_data.GetColorByChannelInfo(WG_share_data.ChannelInfo.WORLD));
        Assert.Equal(string.Empty, WG_share_data.GetColorByChannelInfo((WG_share_data.ChannelInfo)9));
    }

    [Fact]
    public void ResourceFoldersHangOffThePcRoot()
    {
        Assert.Equal("file://" + Application.dataPath + "/RaltezoResource/PC/", ResourcePath.GetPath());
        // The SP folder is the PC resource root plus "SP/".
        Assert.Equal(ResourcePath.GetPath() + "SP/", DontDeotroyInstance.m_Instance.GetSpPath);
    }

    [Fact]
    public void AssetLoaderPutsTheFirstStoredMaterialOnItsRenderer()
    {
        Material first = new Material(), second = new Material();
        // Two materials are stored under the same key "77". The loader with id 77 gets the first
        // one, and id 78, with nothing stored, leaves its renderer's material null.
        DontDeotroyInstance.m_Instance.AddDontDestroyObject("77", first);
        DontDeotroyInstance.m_Instance.AddDontDestroyObject("77", second);
        GameObject stored = new GameObject("stored"), missing = new GameObject("missing");
        stored.AddComponent<MeshRenderer>();
        stored.AddComponent<AssetLoader>().m_AssetID = 77;
        missing.AddComponent<MeshRenderer>();
        missing.AddComponent<AssetLoader>().m_AssetID = 78;
        // One engine step runs the loaders' start-up so that the materials are assigned.
        EngineLoop.Step();
        Assert.Same(first, stored.GetComponent<MeshRenderer>().material);
        Assert.Null(missing.GetComponent<MeshRenderer>().material);
    }

    [Fact]
    public void DisabledButtonSwallowsClicksAndRestoresItsColours()
    {
        GameUIMessageBox.DoMessageOKBox("Note", null);
        UIButtonEvent ok = GameUIMessageBox.Instance.m_btnYes;
        ok.SetDisable(true);
        // Disabling halves the label's red channel, and a click then leaves the box open with its
        // text.
        Assert.Equal(0.5f, ok.m_lblText.color.r);
        Program.Run("click MessageBox/m_root/m_btnYes");
        Assert.Contains("\"Note\"", Program.Run("show MessageBox"));
        ok.SetDisable(false);
        // Enabling restores the full colour, and the next click closes the box.
        Assert.Equal(1f, ok.m_lblText.color.r);
        Program.Run("click MessageBox/m_root/m_btnYes");
        Assert.DoesNotContain("m_root", Program.Run("show MessageBox"));
    }

    [Fact]
    public void ChatHistoryKeepsTheLastFiftyLines()
    {
        ChatHistory history = new ChatHistory();
        for (int i = 0; i < 51; i++) history.AddHistory("line " + i);
        Assert.Equal(50, history.Historys.Count);
        Assert.Equal("line 1", history.Historys[0]);
    }
}
