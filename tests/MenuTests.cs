/*
 * Covers the loading screen, the main menu and the selection screen through Play commands. A panel
 * counts as open or closed by its printed scale or active state. An animation is checked by
 * comparing two show lines taken some frames apart, and a link by the OpenURL line a click prints.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingFillsTheSliderAndOpensTheMainMenu()
    {
        Play.Start();
        Assert.Contains("value=0.4", Play.Do("frames 100", "show Slider"));
        // Frames add up across calls. There must be no menu after 240 frames, the menu must load
        // by 260, and no further scene may load in the 30 frames after that.
        Assert.DoesNotContain("MainMenu", Play.Do("frames 140"));
        Assert.Contains("Scene loaded: MainMenu", Play.Do("frames 20"));
        Assert.DoesNotContain("Scene loaded", Play.Do("frames 30"));
    }

    [Fact]
    public void PrivacyPanelOpensOnTheFirstLaunchOnly()
    {
        // The returned prefs path is kept so that the second Start reuses the same saved state, as
        // a second launch would.
        string prefs = Play.Start();
        Play.Do("scene MainMenu", "frames 10");
        Assert.Contains("scale=(0.90, 0.90, 1.00)", Play.Show("PrivacyPanel"));
        Assert.Contains("OpenURL: https://privacy.", Play.Do("click VisitSite"));
        Play.Do("click AcceptPrivacy", "frames 40");
        Assert.Contains("scale=(0.00, 0.00, 0.00)", Play.Show("PrivacyPanel"));
        Play.Do("click Privacy", "frames 40");
        Assert.Contains("scale=(0.90, 0.90, 1.00)", Play.Show("PrivacyPanel"));

        // The reused file holds the accepted privacy choice, so the panel must stay at zero scale.
        Play.Start(prefs);
        Play.Do("scene MainMenu", "frames 10");
        Assert.Contains("scale=(0.00, 0.00, 0.00)", Play.Show("PrivacyPanel"));
    }

    [Fact]
    public void PlayOpensTheSelection()
    {
        Play.Start();
        Play.Do("scene MainMenu");
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("click ClickButtoPlay", "frames 1"));
    }

    [Fact]
    public void RatePopupPulsesYesUntilNo()
    {
        Play.Start();
        Play.Do("scene MainMenu", "click Rate", "frames 40");
        Assert.Contains("scale=(0.90, 0.90, 1.00)", Play.Show("RateUsPanel"));
        string pulse1 = Play.Show("Yes"), pulse2 = Play.Do("frames 20", "show Yes");
        Assert.NotEqual(pulse1, pulse2);
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", Play.Do("click YesRateApp"));
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=", Play.Do("click MoreGames"));
        Play.Do("click NoRateApp", "frames 40");
        Assert.Contains("scale=(0.00, 0.00, 0.00)", Play.Show("RateUsPanel"));
        Assert.Equal(Play.Show("Yes"), Play.Do("frames 20", "show Yes"));
    }

    [Fact]
    public void BackKeyOpensTheExitPanel()
    {
        Play.Start();
        Play.Do("scene MainMenu", "key Escape", "frames 70");
        Assert.Contains("scale=(1.00, 1.00, 1.00)", Play.Show("ExitPanel"));
        Play.Do("click NoExit", "frames 70");
        Assert.Contains("scale=(0.00, 0.00, 0.00)", Play.Show("ExitPanel"));
        // Quitting is checked both in the printed output and through Engine.QuitRequested.
        Assert.Contains("Quit", Play.Do("click YesExit"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SelectionOpensEachCharactersWashingScene()
    {
        Play.Start();
        Play.Do("scene SelectionScene");
        string[] scenes = { "WashingScene", "WashingSceneGirl1", "WashingSceneMen3", "WashingSceneGirl2", "WashingSceneMen2" };
        // The selection scene is reloaded before each click so that every SelectLevel starts
        // fresh. Level i + 1 maps to scenes[i].
        for (int i = 0; i < scenes.Length; i++)
        {
            Play.Do("scene SelectionScene");
            Assert.Contains("Scene loaded: " + scenes[i], Play.Do("click SelectLevel " + (i + 1), "frames 1"));
        }
        Play.Do("scene SelectionScene");
        // Level 6 must load nothing.
        Assert.DoesNotContain("Scene loaded", Play.Do("click SelectLevel 6", "frames 1"));
        Assert.Contains("Scene loaded: MainMenu", Play.Do("click Home", "frames 1"));
    }

    [Fact]
    public void SelectionPopupsAndUnlockPanelsOpenAndClose()
    {
        Play.Start();
        Play.Do("scene SelectionScene");
        foreach (var (open, close, panel) in new[] { ("UnlockAll", "CancelAll", "UnlockAllPanel"),
            ("UnlockScene1", "CancelScene1", "UnlockScene1Penel"), ("UnlockScene2", "CancelScene2", "UnlockScene2Penel") })
        {
            // The show runs in the same Do, so its line is part of the returned text right after
            // the click.
            Assert.Contains("active=True", Play.Do("click " + open, "show " + panel));
            Assert.Contains("active=False", Play.Do("click " + close, "show " + panel));
        }
        foreach (var (close, panel) in new[] { ("CrossPop1", "Pop1"), ("CrossPop2", "Pop2"), ("PurchaseFullNot", "PurchaseFullPop"),
            ("PurchaseHalfNot", "PurchaseHalfPop"), ("NoRateApp", "RatePanel"), ("CrossPopCongo", "Congo") })
            Assert.Contains("active=False", Play.Do("click " + close, "show " + panel));
        // The particles must still be playing after the Congo popup closes.
        Assert.Contains("ParticleSystem(playing)", Play.Show("CongoParticle"));
    }

    [Fact]
    public void ButtonAndArrowEffectsAnimate()
    {
        Play.Start();
        Play.Do("scene MainMenu", "frames 1");
        foreach (var name in new[] { "Play", "RateButton" })
            Assert.NotEqual(Play.Show(name), Play.Do("frames 15", "show " + name));
        Play.Do("scene SelectionScene", "frames 1");
        foreach (var name in new[] { "LeftArrow", "UpArrow" })
            Assert.NotEqual(Play.Show(name), Play.Do("frames 15", "show " + name));
    }
}
