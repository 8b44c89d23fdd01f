/*
 * Tests for the online features: user creation and the score list against a local GameServer, the
 * Play Games sign-in, achievement reporting from saved and live progress, Facebook sharing, and
 * the app-state client that only throws. Shared statics are reset in the constructor. Network
 * calls are awaited with Until, and each server is stopped in a finally block.
 */
using System;
using System.Linq;
using Facebook;
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : Host
{
    static PlayGamesPlatform P { get { return PlayGamesPlatform.Instance; } }

    public ServiceTests()
    {
        // xUnit builds a new instance for each test, so this runs before every test. It
        // re-activates the platform, signs out of both services and clears recorded achievements.
        PlayGamesPlatform.Activate();
        P.user.authenticated = FB.IsLoggedIn = false;
        P.achievements.Clear();
        Counter.piesel = Counter.enemyscore = CoinCOntrols.CoinNum = 0;
    }

    /// <summary>
    /// Blocks until the request finishes and returns the response body.
    /// </summary>
    static string Get(string url) { var w = new WWW(url); Until(() => w.isDone); return w.text; }

    static CheckUserMySql User(string url, string name)
    {
        var c = Add<CheckUserMySql>();
        c.Info = Add<Text>(c);
        c.pole = Add<InputField>(c);
        c.pole.text = name;
        // The user name is appended to these URLs, so the service first checks the name and then
        // creates it.
        c.CheckScoreURL = url + "retriev.php?user=";
        c.addScoreURL = url + "CreateNewUser.php?user=";
        c.Go();
        return c;
    }

    [Fact]
    public void CheckUserMySqlMakesFreeName()
    {
        string url = Server(out GameServer s);
        try
        {
            User(url, "ala b");
            Until(() => Application.loadedLevelName == "MenuPre");
            Assert.Equal("ala b", PlayerPrefs.GetString("user"));
            // A space in the name travels as "+" in the query. The server must end up storing "ala
            // b", and the name must also be saved under "user".
            Assert.Equal("ala b", Get(url + "retriev.php?user=ala+b"));
        }
        finally { s.Stop(); }
    }

    [Theory]
    [InlineData("ala", true)]
    [InlineData("", true)]
    [InlineData("ola", false)]
    public void CheckUserMySqlRefusesTakenEmptyOrOffline(string name, bool up)
    {
        string url = Server(out GameServer s);
        try
        {
            // "ala" is registered first so that the "ala" case meets a taken name. The empty case
            // is refused as well, and "ola" is refused because the server is stopped before the
            // request.
            Get(url + "CreateNewUser.php?user=ala");
            if (!up) s.Stop();
            Text info = User(url, name).Info;
            Until(() => info.text != "");
            Assert.Equal("Username already taken or you are offline!", info.text);
            // The refusal message disappears after 2 s. No user is saved and no scene is loaded.
            Run(2);
            Assert.Equal("", info.text);
            Assert.False(PlayerPrefs.HasKey("user"));
            Assert.Equal("", Application.loadedLevelName);
        }
        finally { s.Stop(); }
    }

    [Theory]
    [InlineData(true, "ala 0\nola 0\n")]
    [InlineData(false, "-")]
    public void MySQLShowsListOrKeepsText(bool up, string shown)
    {
        string url = Server(out GameServer s);
        try
        {
            Get(url + "CreateNewUser.php?user=ola");
            Get(url + "CreateNewUser.php?user=ala");
            if (!up) s.Stop();
            var m = Add<MySQL>();
            m.score = Add<Text>(m);
            m.score.text = "-";
            m.highscoreURL = url + "display.php";
            // When offline, an error is logged and the score text keeps its "-". When online, the
            // text becomes one "name score" line per user.
            Assert.Equal(!up, Log(() => Until(() => m.score.text != "-")).Contains("error"));
            Assert.Equal(shown, m.score.text);
        }
        finally { s.Stop(); }
    }

    [Fact]
    public void MenuConnectionActivatesAndSignsIn()
    {
        Social.Active = null;
        Add<MenuConnection>();
        Engine.Step(0.02f);
        Assert.Same(P, Social.Active);
        Assert.True(P.localUser.authenticated);
    }

    /// <summary>
    /// Takes the last character of each reported achievement id and sorts them, which gives a
    /// compact, order-free string to compare.
    /// </summary>
    static string Reported() { return string.Concat(P.achievements.Keys.Select(k => k.Last()).OrderBy(k => k)); }

    [Theory]
    [InlineData(true, true, 2, 1, 1, 20000, "123456789")]
    [InlineData(true, false, 1, 2, 0, 10000, "5678")]
    [InlineData(true, false, 0, 0, 1, 5000, "4567")]
    [InlineData(true, false, 0, 1, 0, 2000, "356")]
    [InlineData(true, false, 0, 0, 0, 500, "5")]
    [InlineData(false, true, 2, 1, 1, 20000, "")]
    public void CheckAllReportsWhatSavedProgressEarns(bool signedIn, bool user, int piesel, int zombie, int dorota, int score, string ids)
    {
        P.user.authenticated = signedIn;
        if (user) PlayerPrefs.SetString("user", "ala");
        PlayerPrefs.SetInt("Piesel", piesel);
        PlayerPrefs.SetInt("Zombie", zombie);
        PlayerPrefs.SetInt("Dorota", dorota);
        PlayerPrefs.SetInt("Score", score);
        Add<CheckAll>();
        Engine.Step(0.02f);
        Assert.Equal(ids, Reported());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void OnPlayCheckerReportsEachThresholdOnce(bool signedIn)
    {
        P.user.authenticated = signedIn;
        Add<OnPlayChecker>();
        // Each row raises the score and coin counts one threshold further. n holds the expected
        // running total of reported achievements, so none may be reported twice.
        int[] s = { 499, 500, 2000, 5000, 10000, 20000 }, c = { 99, 100, 500, 1000, 5000, 0 }, n = { 0, 3, 5, 7, 9, 10 };
        string log = Log(() =>
        {
            for (int i = 0; i < 6; i++)
            {
                Counter.piesel = Math.Sign(i);
                Counter.enemyscore = s[i];
                CoinCOntrols.CoinNum = c[i];
                Run(0.06f);
                Assert.Equal(signedIn ? n[i] : 0, P.achievements.Count);
            }
        });
        // Splitting on "Play Games:" gives one more piece than there are occurrences: 11 pieces
        // means 10 log lines while signed in, and 1 piece means none while signed out.
        Assert.Equal(signedIn ? 11 : 1, log.Split("Play Games:").Length);
    }

    [Fact]
    public void ShowAchievOnShowsReported()
    {
        Social.ReportProgress("a", 100, b => { });
        var s = Add<ShowAchiev>();
        Engine.Step(0.02f);
        Assert.Contains("a 100", Log(s.On));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FBHolderSharesAndInvitesSigningInWhenNeeded(bool signedIn)
    {
        Counter.enemyscore = 1234;
        PlayerPrefs.SetString("user", "ala");
        var f = Add<FBHolder>();
        Engine.Step(0.02f);
        Time.timeScale = 0.5f;
        string log = "";
        foreach (Action a in new Action[] { f.Share, f.Invite })
        {
            FB.IsLoggedIn = signedIn;
            log += Log(a);
        }
        Assert.Contains("feed Score: 1234 | Can you beat me ? Download app and try! | ala", log);
        Assert.Contains("app request Chubby Shooter Game | Play and try to beat top5 scores!", log);
        // When not logged in, Share and Invite each log in first, giving two "logged in" lines and
        // restoring timeScale to 1. When already logged in, neither line appears and 0.5 is kept.
        Assert.Equal(signedIn ? 1 : 3, log.Split("logged in").Length);
        Assert.Equal(signedIn ? 0.5f : 1f, Time.timeScale);
    }

    [Fact]
    public void UnsupportedAppStateClientThrowsItsMessage()
    {
        var c = new UnsupportedAppStateClient("no");
        Assert.Equal("no", Assert.Throws<NotImplementedException>(() => c.LoadState(0, null)).Message);
        Assert.Equal("no", Assert.Throws<NotImplementedException>(() => c.UpdateState(0, null, null)).Message);
        // A null message is refused by the constructor. Any other message becomes the message of
        // the exception thrown by both state calls.
        Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
    }
}
