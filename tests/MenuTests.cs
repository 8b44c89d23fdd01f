/*
 * Tests for the menu scripts. They check which scene each button or start-up path loads, how
 * PlayerPrefs values for the user, level unlocks and coins are read and written, and how the
 * pause, popup and shop screens switch their canvases and timeScale. Scene changes are read back
 * through Application.loadedLevelName.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
    [Theory]
    [InlineData(false, "makinguser")]
    [InlineData(true, "MenuPre")]
    public void ChangeLevGoesToMenuOnlyWithSavedUser(bool saved, string level)
    {
        // A saved "user" string decides the start-up scene: MenuPre if it is present, and
        // otherwise makinguser, where a name is created.
        if (saved) PlayerPrefs.SetString("user", "ala");
        Add<ChangeLev>();
        Engine.Step(0.02f);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Null(GameObject.Find("object"));
    }

    /// <summary>
    /// Invokes a button handler and returns the scene it loaded. A handler that loads nothing
    /// returns whatever scene was current.
    /// </summary>
    static string Go(Action button) { button(); return Application.loadedLevelName; }

    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 1)]
    public void TouchMenuKeepsUnlockAndOpens(bool saved, int unlocked)
    {
        // On start, TouchMenu creates "Unlocked" with 0 when the key is missing and keeps an
        // existing 1.
        if (saved) PlayerPrefs.SetInt("Unlocked", 1);
        var m = Add<TouchMenu>();
        Run(.02f);
        Assert.True(PlayerPrefs.HasKey("Unlocked"));
        Assert.Equal(unlocked, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal("shop highscr choselev", Go(m.OpenShop) + " " + Go(m.highscr) + " " + Go(m.Choselev));
    }

    [Fact]
    public void ChoseLevelOpensUnlocked()
    {
        PlayerPrefs.SetInt("Unlocked", 1);
        PlayerPrefs.SetInt("Unlocked3", 1);
        var c = Add<ChoseLevel>();
        Text[] t = { c.Level = Add<Text>(c), c.Level2 = Add<Text>(c), c.Level3 = Add<Text>(c) };
        Run(.02f);
        // Unlocked entries show a green channel of 158 and locked ones show 0. With Unlocked and
        // Unlocked3 saved, Level and Level3 read 158 and Level2 reads 0.
        Assert.Equal(new[] { 158, 0, 158 }, Array.ConvertAll(t, x => (int)((Color32)x.color).g));
        // lvl2 and lvl3 both load getready2, so the expected list repeats it.
        Assert.Equal(new[] { "getready", "getready2", "getready2", "getready4", "MenuPre" },
            Array.ConvertAll(new Action[] { c.lvl1, c.lvl2, c.lvl3, c.lvl4, c.back }, Go));
    }

    [Fact]
    public void CreditsLoadMenuAndScreenLock()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        Add<ScreenLock>(Add<Credits>());
        // A single touch must not leave the credits. Adding a second touch with fingerId 1 is what
        // loads "menu". ScreenLock keeps the screen from sleeping.
        Touch(1, 1, TouchPhase.Began);
        Run(.02f);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.NotEqual("menu", Application.loadedLevelName);
        Input.touches = new[] { Input.touches[0], new Touch { fingerId = 1 } };
        Run(.02f);
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.Equal("MenuPre", Go(Add<LoadMenu>().Go));
    }

    [Fact]
    public void PlayPausesAndResumes()
    {
        var p = Add<Play>();
        (p.PauseCanvas = new GameObject()).SetActive(false);
        p.Buttons = new GameObject();
        Func<string> shown = () => Time.timeScale + " " + p.PauseCanvas.activeSelf + p.Buttons.activeSelf;
        p.StopGame();
        // The string is timeScale followed by the active flags of PauseCanvas and Buttons. Pausing
        // stops time, shows the pause canvas and hides the buttons, and StartGame reverses all
        // three.
        Assert.Equal("0 TrueFalse", shown());
        p.StartGame();
        Assert.Equal("1 FalseTrue", shown());
        p.StopGame();
        // MainMenu is called while paused. It restores timeScale to 1 and loads MenuPre, but
        // leaves both objects active.
        Assert.Equal("MenuPre", Go(p.MainMenu));
        Assert.Equal("1 TrueTrue", shown());
    }

    [Fact]
    public void PopupsShowAndClose()
    {
        var p = Add<POPUP>();
        (p.Canvas = new GameObject()).SetActive(false);
        p.Show();
        // Show keeps the canvas up for about 4 s: it is still visible at 3.9 s and hidden by 4.1
        // s.
        Run(3.9f);
        Assert.True(p.Canvas.activeSelf);
        Run(.2f);
        Assert.False(p.Canvas.activeSelf);
        var g = Add<POPUPGO>(p);
        var c = Add<ClosePOPUP>(p);
        // POPUPGO and ClosePOPUP share one canvas and one button group, so Go and Close have
        // opposite effects on the same pair of objects.
        g.Canvas = c.Canvas = p.Canvas;
        g.Buttons = c.Buttons = new GameObject();
        g.Go();
        Assert.True(p.Canvas.activeSelf && !g.Buttons.activeSelf);
        c.Close();
        Assert.True(!p.Canvas.activeSelf && g.Buttons.activeSelf);
    }

    [Fact]
    public void ShopSetsCoinsShownInMenu()
    {
        // Builds a new menu coin label each time and returns what it shows after one frame, so
        // each call reads the saved Coins value afresh.
        Func<string> menu = () => { var m = Add<CoinControlManagerMenu>(); m.Coins = Add<Text>(m); Run(.02f); return m.Coins.text; };
        Assert.Equal("0", menu());
        var s = Add<money>();
        s.Money();
        Assert.Equal("5000", menu());
        // AddCoins adds 5500 to the 5000 that Money stored, giving 10500. Granades then adds 100
        // to the static granaty.
        Add<AddCoins>(s).add();
        Assert.Equal(10500, PlayerPrefs.GetInt("Coins"));
        AmmoManager.granaty = 1;
        s.Granades();
        Assert.Equal(101, AmmoManager.granaty);
    }
}
