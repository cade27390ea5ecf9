/*
 * Checks the big map and minimap switch, the delayed start of the map cameras and their screen
 * rects, and the difficulty name of a map mode.
 */
using UnityEngine;
using Xunit;

/// <summary>The big map, the minimap and the map mode name.</summary>
public class MapTests : SceneTest
{
    [Fact]
    public void BigMapShowsTheSceneNameAndSwitchesTheRadarBackAndForth()
    {
        // The hero's radar icon doubles in scale on the big map and returns to 1 on the minimap.
        Transform icon = Scene.Find("RadarObject/hero").transform;
        Assert.Contains("m_mapName \"Green Valley\"", Run("send MapRadar SetBigMapShow true", "show MapRadar"));
        string shown = Run("show RadarMap");
        Assert.Contains("m_BigMap", shown);
        Assert.DoesNotContain("m_MiniMap", shown);
        Assert.Equal(2f, icon.localScale.x);
        shown = Run("send MapRadar SetBigMapShow false", "show RadarMap");
        Assert.Contains("m_MiniMap", shown);
        Assert.DoesNotContain("m_BigMap", shown);
        Assert.Equal(1f, icon.localScale.x);
    }

    [Fact]
    public void MapCamerasStartAfterTwoSecondsFittedToTheirAnchors()
    {
        RadarMap radar = Scene.Find("RadarMap").GetComponent<RadarMap>();
        Run("frames 90");
        // The cameras are still off at 90 frames and both are on by 105.
        Assert.False(radar.m_UiCamera.enabled);
        Run("frames 15");
        Assert.True(radar.m_UiCamera.enabled);
        Assert.True(radar.m_bigmapCamera.enabled);
        // Each camera's rect is fitted to its own anchor, so the two differ in place and size.
        Assert.Equal(new Rect(380f, 180f, 100f, 100f), radar.m_UiCamera.rect);
        Assert.Equal(new Rect(-300f, -200f, 600f, 400f), radar.m_bigmapCamera.rect);
    }

    [Fact]
    public void ModeNameIsTheDifficultyName()
    {
        Assert.Equal("Hell", new MapShownMode(1, (int)scene.ARMY_DIFFICULTY.HELL).GetModeName());
    }
}
