/*
 * Tests for pickups, timed drops, healing, the HUD labels and the score-based level unlock.
 * Pickups are touched through Hit with a chosen tag and contact method, and the static counters in
 * Counter, CoinCOntrols, AmmoManager and healthcat are reset before being checked. Drops and
 * expiries are timed by stepping just short of, then just past, the expected moment.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupTests : Host
{
    const string C = "OnCollisionEnter2D";

    [Theory]
    [InlineData(0, "5 5 0")]
    [InlineData(1, "10 25 0")]
    [InlineData(2, "0 0 1")]
    public void PickupsCountAndExpire(int kind, string counts)
    {
        Counter.enemyscore = CoinCOntrols.CoinNum = AmmoManager.granaty = 0;
        // Two pickups of the same kind are created. One is taken by the Player, and the other is
        // touched by an untagged "Thing" to show that other contacts are ignored.
        Func<Component> add = () => kind == 0 ? Add<Coin>() : kind == 1 ? Add<CoinBox>() : Add<GranadeBox>();
        Component p = add(), q = add();
        Hit(p, "Player", C);
        Hit(q, "Thing", C);
        // The untouched pickup lasts about 10 s: it is alive at 9.9 s and destroyed by 10.1 s. The
        // collected one is already gone.
        Run(9.9f);
        Assert.False(p);
        Assert.True(q);
        // The string is enemyscore, CoinNum and granaty. Coin gives 5 and 5, CoinBox gives 10 and
        // 25, and GranadeBox gives one grenade.
        Assert.Equal(counts, Counter.enemyscore + " " + CoinCOntrols.CoinNum + " " + AmmoManager.granaty);
        Run(.2f);
        Assert.False(q);
    }

    [Theory]
    [InlineData(0, 10, 20)]
    [InlineData(1, 9, 13)]
    [InlineData(2, 10, 60)]
    public void DropsComeWithinInterval(int kind, float min, float max)
    {
        var prefab = Add<Rigidbody2D>("drop");
        prefab.gameObject.SetActive(false);
        if (kind == 0) Add<CoinDrop>().Coin = prefab;
        if (kind == 1) Add<AmmoDrop>().Ammo = prefab;
        if (kind == 2) Add<HPDrop>().HP = prefab;
        // Stepping in 0.1 s frames until just before min must produce no drop. Continuing to just
        // past max must produce one. Kind 1, for example, has to drop between 9 and 13 s.
        Run(min - .1f, .1f);
        Assert.Null(GameObject.Find("drop"));
        Run(max - min + .2f, .1f);
        Assert.NotNull(GameObject.Find("drop"));
    }

    [Theory]
    [InlineData(false, 1)]
    [InlineData(false, 2)]
    [InlineData(false, 3)]
    [InlineData(true, 1)]
    [InlineData(true, 2)]
    public void HealthPickupsHealOneStep(bool trigger, int health)
    {
        Image h3 = Add<Image>("3"), h2 = Add<Image>("2");
        var hp = Add<HP>();
        hp.zytko = h3;
        hp.zytko2 = h2;
        Component p = trigger ? Add<AddHealth>("serducho") : hp;
        Run(.02f);
        // Both heart images start hidden, with the component disabled and the object inactive.
        // Whichever flag a pickup switches on therefore shows up clearly.
        foreach (var h in new[] { h3, h2 }) h.gameObject.SetActive(h.enabled = false);
        healthcat.curHealth = health;
        Hit(p, "Player", trigger ? "OnTriggerEnter2D" : C);
        Run(.02f);
        // Healing adds one point up to a maximum of 3. At health 2, the "3" heart appears, and at
        // health 1, the "2" heart appears. HP enables the Image component, while AddHealth
        // activates the GameObject.
        Assert.Equal(Math.Min(health + 1, 3), healthcat.curHealth);
        Assert.Equal(new[] { health == 2, health == 1 }, new[] { h3, h2 }.Select(h => trigger ? h.gameObject.activeSelf : h.enabled));
        Assert.False(p);
    }

    [Fact]
    public void HudShowsCounts()
    {
        PlayerPrefs.SetInt("Ammo", 7);
        PlayerPrefs.SetInt("Granade", 3);
        CoinCOntrols.CoinNum = Counter.enemyscore = 9;
        Move.timeLeft = 4.6f;
        var a = Add<AmmoManager>();
        Text[] t = { a.Ammo = Add<Text>(a), a.Granade = Add<Text>(a), Add<AmmoControl2>(a).Ammo = Add<Text>(a),
            Add<CoinCOntrols>(a).Coins = Add<Text>(a), Add<Coincontrol2>(a).Coins = Add<Text>(a),
            Add<Counter>(a).Score = Add<Text>(a), Add<ScoreControl2>(a).Score = Add<Text>(a), Add<Text>("time") };
        Add<CountdownLabel>(t[7]);
        Func<string> shown = () => string.Join(" ", t.Select(x => x.text));
        Run(.02f);
        // The counters set to 9 read 0, so starting the HUD components resets them. The countdown
        // rounds 4.6 up to 5 and later shows 3.2 as 3.
        Assert.Equal("57 3 57 0 0 0 0 5", shown());
        AmmoManager.amunicja = 8;
        AmmoManager.granaty = 1;
        CoinCOntrols.CoinNum = 2;
        Counter.enemyscore = 4;
        Move.timeLeft = 3.2f;
        Run(.02f);
        // After the statics change, every label follows on the next frame, so the labels are
        // refreshed every frame rather than only at start.
        Assert.Equal("8 1 8 2 2 4 4 3", shown());
    }

    [Fact]
    public void NextLevelUnlocksOnceAt2000()
    {
        var n = Add<NextLevel>();
        (n.GetReady = Add<Text>(n)).enabled = false;
        // 1999 must not unlock anything. At 2000, Unlocked is saved as 1 and the GetReady text is
        // shown, then hidden again within about 1.1 s.
        Counter.enemyscore = 1999;
        Run(.02f);
        Assert.False(PlayerPrefs.HasKey("Unlocked") || n.GetReady.enabled);
        Counter.enemyscore = 2000;
        Run(.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked"));
        Assert.True(n.GetReady.enabled);
        Run(1.1f);
        Assert.False(n.GetReady.enabled);
    }
}
