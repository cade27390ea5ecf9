/*
 * Checks that typed host commands reach the game's start-up screens and debug tools. Each test
 * gets a program freshly started by SceneTest's constructor. It drives clicks, sends, replies and
 * frame steps through Run, then reads the printed widget dumps or the static game state.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The start, the login stand-in, and the screens driven through typed commands.</summary>
public class StartTests : SceneTest
{
    [Fact]
    public void ShowMeTheMoneyAddsOneHundredGold()
    {
        // The hero starts with 5000 gold, as the workshop coin label also shows, so one click
        // makes 5100.
        Assert.Contains("hero GOLD 5100", Run("click DebugMenu/SHOWMETHEMONEY"));
        Assert.Equal(5100, Hero.MyHero.Gold);
    }

    [Fact]
    public void TalentPointButtonRedrawsTheTalentScreen()
    {
        // The talent screen is opened first so that both point grants show up on it; two clicks
        // give the "2" checked next.
        Run("send Talent SetShow true", "click DebugMenu/GIVEMETALENTPOINT", "click DebugMenu/GIVEMETALENTPOINT");
        Assert.Contains("m_lblRemainPoint \"2\"", Run("show Talent"));
    }

    [Fact]
    public void TcpCheatCodeOpensThePromptAndReconnectsToTheTypedAddress()
    {
        // Only this exact digit sequence opens the prompt; the next test changes the last digit
        // and no box appears.
        foreach (char digit in "46513261") Run("click DebugMenu/CHEATCODE" + digit);
        string box = Run("show MessageBox");
        Assert.Contains("\"ServerIP TCPLINK\"", box);
        Assert.Contains("\"127.0.0.1:5055\"", box);
        Run("send MessageBox/m_root/m_input OnInput \\b\\b\\b\\b5056", "click MessageBox/m_root/m_btnYes");
        Assert.Equal("127.0.0.1:5056", Game.Instance.Peer.ServerAddress);
        Assert.Equal(ExitGames.Client.Photon.ConnectionProtocol.Tcp, Game.Instance.Peer.UsedProtocol);
        Assert.DoesNotContain("m_root", Run("show MessageBox"));
    }

    [Fact]
    public void OtherDigitsOpenNoPrompt()
    {
        foreach (char digit in "46513262") Run("click DebugMenu/CHEATCODE" + digit);
        Assert.DoesNotContain("m_root", Run("show MessageBox"));
    }

    [Fact]
    public void DownloadCancelQuitsOnlyOnYes()
    {
        Run("click DownloadCancelButton");
        Assert.Contains("Cancel the download and quit the game?", Run("show MessageBox"));
        Assert.DoesNotContain("application quit", Run("click MessageBox/m_root/m_btnNo"));
        Assert.False(Program.Quit);
        Run("click DownloadCancelButton");
        Assert.Contains("application quit", Run("click MessageBox/m_root/m_btnYes"));
        Assert.True(Program.Quit);
    }

    [Fact]
    public void ServerStateReplyShowsTheQueueOnTheLoginScreen()
    {
        // A queue count of 0 under key 2 leaves the load label off the dump, while 17 fills the
        // message with that count.
        Assert.DoesNotContain("m_lblLoad", Run("reply 1 2=0", "show LoginRoot"));
        Assert.Contains("\"The server is full: 17 players are waiting ahead of you.\"", Run("reply 1 2=17", "show LoginRoot"));
    }

    [Fact]
    public void CountDownShowsMinutesAndSecondsLeftAndHidesAtZero()
    {
        // After 250 frames, 125 seconds counts down to a value shown as whole minutes and
        // two-digit seconds, here 2:00.
        Assert.Contains("\"2:00\"", Run("send CountDown SetCountDown 125", "frames 250", "show CountDown"));
        Assert.DoesNotContain("UIRoot", Run("send CountDown SetCountDown 0", "show CountDown"));
    }

    [Fact]
    public void LoadingScreenFadesInThenOutAndReportsEachEnd()
    {
        UILoadingRoot loading = GameObject.Find("LoadingRoot").GetComponent<UILoadingRoot>();
        int finished = 0;
        loading.onEffectFinish = () => finished++;
        // Halfway through the fade-in the tips sit at alpha 0.5; after 80 more frames the fade has
        // ended once and alpha is 1.
        Assert.Contains("m_tips \"\" alpha=0.5", Run("send LoadingRoot StartShowEffect", "frames 74", "show LoadingRoot"));
        Run("frames 80");
        Assert.Equal(1, finished);
        Assert.Equal(1f, loading.m_tips.alpha);
        // The hide effect keeps m_root shown while fading and removes it only after the full fade,
        // which raises the callback count to 2.
        Assert.Contains("m_root", Run("send LoadingRoot StartHideEffect", "frames 10", "show LoadingRoot"));
        Run("frames 160");
        Assert.Equal(2, finished);
        Assert.DoesNotContain("m_root", Run("show LoadingRoot"));
    }

    [Fact]
    public void ButtonGroupShowsSelectedOrNormalWidgets()
    {
        Assert.Contains("normal0 hidden", Run("send ButtonGroup SetSelected true", "show ButtonGroup"));
        Assert.Contains("selected1 hidden", Run("send ButtonGroup SetSelected false", "show ButtonGroup"));
    }

    [Fact]
    public void FontSwitchRewiresFontsAndSavesTheLanguage()
    {
        // Language index 1 switches the fonts to the JP atlases on the next frame and stores 1
        // under SAV_LANG.
        string fonts = Run("set Localization LocalizationManager.targetLanguage 1", "set Localization LocalizationManager.RefreshNow true", "frames 1", "show Fonts");
        Assert.Contains("Sys_Font atlas=Font_Atlas_JP replacement=Sys_Font_JP", fonts);
        Assert.Contains("Label_Font atlas=Font_Atlas_JP replacement=", fonts);
        Assert.Equal(1, PlayerPrefs.GetInt("SAV_LANG"));
    }
}
