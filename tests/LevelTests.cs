/*
 * Scenario tests for the gameplay scripts. Each test builds objects through the Host helpers (Add,
 * Hit, Run, Touch, Log), resets the static counters it reads, then steps time and checks public
 * state. Enemies, spawners, pickups, the player's hearts, checkpoints, the flying power-up, banner
 * ads and the timed difficulty are each covered. Because Counter, GoHarder, Move and healthcat
 * keep their state in statics that outlive a test, every test first writes the statics it later
 * asserts on.
 */
using System.Linq;
using NControl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Host
{
    /// <summary>
    /// Adds the component and deactivates its object right away. Only copies instantiated by the
    /// code under test are active, so GameObject.Find sees only spawned objects and never the
    /// template.
    /// </summary>
    static T Prefab<T>(string name) where T : Component, new() { var p = Add<T>(name); p.gameObject.SetActive(false); return p; }

    [Theory]
    [InlineData(0, 0, 1)]
    [InlineData(1, 2, 3)]
    [InlineData(2, 4, 5)]
    public void WalkingEnemyChasesAndDies(int variant, int layer, int flash)
    {
        // HT, piesel and enemyscore are statics, so they are set here to keep this test
        // independent of earlier tests.
        GoHarder.HT = 12; Counter.piesel = Counter.enemyscore = 0;
        var e = Add<WalkingEnemyToPlayer>();
        Add<Manager>().Enemy = variant;
        var anim = e.Animatorx = Add<Animator>(e);
        var body = Add<Rigidbody2D>(e); e.Enemy_Speed = 10;
        // All three drop fields share one inactive template, so whichever drop the enemy chooses
        // on death, it comes from this prefab.
        e.Coina = e.Granade = e.Healthh = Prefab<Rigidbody2D>("drop");
        (e.player = new GameObject("Gracz").transform).position = new Vector3(50, 0, 0);
        var k = Add<KillEnemy>(); k.anim = anim; k.objekt = e.gameObject;
        // One short frame is enough for the start-up code to choose the animator layer that goes
        // with the Manager's Enemy variant.
        Run(0.02f);
        // Exactly one of layers 0 to 5 should be fully weighted. For example, variant 1 gives
        // weight 1 on layer 2 and 0 on every other layer.
        for (int l = 0; l < 6; l++) Assert.Equal(l == layer ? 1 : 0, anim.GetLayerWeight(l));
        // Staying in contact with the ground is what allows walking. After one second of chasing
        // the player at x = 50, the enemy must have passed x = 2.
        Hit(e, "Ground", "OnCollisionStay2D");
        Run(1);
        Assert.True(anim.GetBool("IsMoving") && e.transform.position.x > 2);
        // With the player raised to y = 3, the enemy's horizontal velocity is expected to drop to
        // 0, so it stops chasing a target above it.
        e.player.position = new Vector3(50, 3, 0); Run(0.02f);
        Assert.Equal(0, body.velocity.x);
        Hit(e, "Bullet");
        // One Bullet should leave Health at 11 and switch on the variant's flash layer, for
        // example layer 3 for variant 1.
        Assert.Equal(new float[] { 11, 1 }, new[] { e.Health, anim.GetLayerWeight(flash) });
        Hit(e, "GoldBullet"); Hit(e, "Granade");
        // KillEnemy touching the ground is what starts the death: the Die flag is set, and the
        // object is destroyed between 0.1 and 0.2 s later.
        Hit(k, "Ground", "OnCollisionEnter2D");
        Assert.True(anim.GetBool("Die"));
        Run(0.1f); Assert.True(e);
        Run(0.1f); Assert.False(e);
        // A single kill is expected to add 1 to piesel and 10 to enemyscore.
        Assert.Equal(new[] { 1, 10 }, new[] { Counter.piesel, Counter.enemyscore });
    }

    [Theory]
    [InlineData(0, 1, 4)]
    [InlineData(1, 1, 2)]
    [InlineData(2, 1, 4)]
    [InlineData(-1, 2, 3)]
    public void SpawnersRepeatWithinInterval(int variant, int min, int max)
    {
        // Variants 0 to 2 use Instantiate, whose expected interval depends on the Manager's Enemy
        // value. Variant -1 uses Instantiate2 with an explicit random range.
        Add<Manager>().Enemy = variant;
        var piesel = Prefab<Rigidbody2D>("Piesel");
        if (variant >= 0) Add<Instantiate>().Piesel = piesel;
        else { var s = Add<Instantiate2>(); s.RandomMin = min; s.RandomMax = max + 1; s.Piesel = piesel; }
        int n = 0;
        // 1200 steps of 0.02 s simulate 24 s. Float accumulation is why the gap check allows 0.05
        // s of slack at each end.
        for (float t = 0, last = 0; t < 24; t += 0.02f)
        {
            Run(0.02f);
            var p = GameObject.Find("Piesel");
            if (!p) continue;
            // Renaming a found spawn keeps the next Find from counting the same object again. Each
            // new "Piesel" therefore marks exactly one spawn.
            p.name = "seen";
            // The first spawn has no earlier spawn to measure from, so only the gaps from the
            // second spawn onward are checked.
            if (n++ > 0) Assert.InRange(t - last, min - 0.05f, max + 0.05f);
            last = t;
        }
        Assert.True(n >= 5);
    }

    [Fact]
    public void ShooterFiresAndDies()
    {
        Move.isFalling = false; Counter.piesel = Counter.enemyscore = 0;
        var ai = Add<EnemyAI1>();
        // The gun sits one unit to the enemy's right. Once the enemy turns to face the player at x
        // = -4, the gun, and so the first laser, ends up at (-1, 0, 0).
        var gun = new GameObject("gun").transform; gun.parent = ai.transform; gun.localPosition = Vector3.right;
        (ai.player = new GameObject("Gracz").transform).position = new Vector3(-4, 1, 0);
        (ai.ShootTo = new GameObject("to").transform).position = new Vector3(-9, 3, 0);
        ai.Animatorx = Add<Animator>(ai); ai.fire = Add<Renderer>("fire");
        var audio = Add<AudioSource>(ai);
        ai.BulletPerfab = Prefab<Laser>("Laser"); ai.Coina = Prefab<Rigidbody2D>("coin");
        Until(() => GameObject.Find("Laser"));
        var laser = GameObject.Find("Laser").transform; var from = laser.position;
        Assert.True(audio.isPlaying && from == -Vector3.right);
        // A 180° turn about y is how the shooter faces left toward the player.
        Assert.Equal(180, ai.transform.eulerAngles.y, 2);
        Run(0.1f);
        // After 0.1 s the laser must be moving along the line from its spawn point toward ShootTo,
        // allowing for a small rounding error.
        Assert.True(Vector3.Dot((laser.position - from).normalized, (ai.ShootTo.position - from).normalized) > 0.999f);
        // Two Bullets leave the shooter alive and the third destroys it. The kill adds 1 to piesel
        // and 20 to enemyscore.
        Hit(ai, "Bullet"); Hit(ai, "Bullet"); Run(0.02f); Assert.True(ai);
        Hit(ai, "Bullet"); Run(0.02f); Assert.False(ai);
        Assert.Equal(new[] { 1, 20 }, new[] { Counter.piesel, Counter.enemyscore });
    }

    [Theory]
    [InlineData(2, 20)]
    [InlineData(3, 40)]
    public void AmmoPickupGivesRounds(int ht, int rounds)
    {
        // The rounds depend on the difficulty HT: HT 2 gives 20 and HT 3 gives 40. Every pickup
        // also adds 5 to enemyscore and destroys itself.
        GoHarder.HT = ht; AmmoManager.amunicja = Counter.enemyscore = 0;
        var a = Add<Ammo>();
        Hit(a, "Player", "OnCollisionEnter2D"); Run(0.02f);
        Assert.Equal(new[] { rounds, 5 }, new[] { AmmoManager.amunicja, Counter.enemyscore });
        Assert.False(a);
    }

    [Theory]
    [InlineData("Bullet", 0, 1)]
    [InlineData("Knife", 0, 1)]
    [InlineData("Knife", 1, 2)]
    [InlineData("Enemy", 0, 1)]
    public void ContactsCostHearts(string tag, int variant, int cost)
    {
        // In this table only Knife with EnemyAddres 1 costs 2 hearts. Every other case costs 1.
        // CoinNum 5 and the saved Coins value 7 are used later to check the totals written at
        // death.
        Manager.EnemyAddres = variant; CoinCOntrols.CoinNum = 5; Counter.enemyscore = 30;
        PlayerPrefs.SetInt("Coins", 7); Move.spawnPoint = new Vector2(1, 2);
        bool enemy = tag == "Enemy";
        var h = Add<healthcat>("Gracz");
        // The three heart images are expected to stay in step with curHealth: the number of
        // enabled images always equals the remaining health.
        var z = new[] { h.zytko = Add<Image>(), h.zytko2 = Add<Image>(), h.zytko3 = Add<Image>() };
        h.Articulate = Add<Text>();
        (h.prefab = new GameObject("blood")).SetActive(false);
        // The "Cam" object is expected to be moved to the spawn point at z = -5.97 when an Enemy
        // touch sends the player back.
        h.maxHealth = 3; var cam = new GameObject("Cam").transform;
        Run(0.02f); Hit(h, tag);
        Assert.Equal(new float[] { 3 - cost, 3 - cost }, new[] { healthcat.curHealth, z.Count(i => i.enabled) });
        if (tag == "Knife") Assert.True(GameObject.Find("blood"));
        if (enemy) Assert.True(h.transform.position == new Vector3(1, 2, 0) && cam.position == new Vector3(1, 2, -5.97f));
        while (healthcat.curHealth > 0) Hit(h, tag);
        Run(0.02f);
        Assert.Equal(enemy ? "MenuPre" : "PointChecking", Application.loadedLevelName);
        // An Enemy death loads MenuPre, leaves Coins at 7 and saves Score 30. Other deaths load
        // PointChecking, add CoinNum to Coins (7 + 5 = 12) and leave Score at 0.
        Assert.Equal(new[] { enemy ? 7 : 12, enemy ? 30 : 0 }, new[] { PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("Score") });
    }

    [Fact]
    public void CheckpointSavesSpawnOnce()
    {
        Move.spawnPoint = Vector2.zero;
        new GameObject("Gracz").transform.position = new Vector3(3, 4, 0);
        var text = Add<Animation>("Text");
        var cp = Add<Cpoint>(); var col = Add<CircleCollider2D>(cp);
        // Touching the checkpoint copies the player's position (3, 4) into Move.spawnPoint, plays
        // the "Text" animation and disables the collider, so the checkpoint cannot fire a second
        // time.
        Run(0.02f); Hit(cp, "Player");
        Assert.Equal(new Vector2(3, 4), Move.spawnPoint);
        Assert.True(text.isPlaying && !col.enabled);
    }

    [Fact]
    public void SuperCLetsPlayerFly()
    {
        // haveSmode is static, so it is cleared to start the test with no power-up.
        Move2.haveSmode = 0;
        var s = new GameObject("S");
        var m = Add<Move2>("Gracz");
        (m.MovementJoystick = Add<CNTouchpad>("pad")).TouchZone = new Rect(0, 0, 100, 100);
        m.Button = Add<CNButton>();
        var anim = Add<Animator>(m); Add<AudioSource>(m); Add<Rigidbody2D>(m);
        var c = Add<SuperC>("SuperC"); var audio = Add<AudioSource>(c);
        // The "S" object stays inactive until the SuperC pickup is touched.
        Run(0.02f); Assert.False(s.activeSelf);
        Hit(c, "Player");
        Assert.True(s.activeSelf && audio.isPlaying);
        // 51 frames of a touch moving up 10 px per frame inside the pad's 100×100 zone steer the
        // player upward. The player must rise above y = 1 with Fly set, and the pickup must be
        // gone.
        for (int i = 0; i < 51; i++) { Touch(50, 10 * i, i > 0 ? TouchPhase.Moved : TouchPhase.Began); Run(0.02f); }
        Assert.True(m.transform.position.y > 1 && anim.GetBool("Fly") && !c);
    }

    [Fact]
    public void BannerShownHiddenShown()
    {
        Add<Ads>();
        // The first frame should log a 250x250 banner request at the top of the screen and leave
        // the shared static banner shown. HideBanner and AdBannerShow then switch that same banner
        // off and back on.
        Assert.Contains("250x250 at Top", Log(() => Run(0.02f)));
        Assert.True(Ads.bannerView.shown);
        Add<HideBanner>(); Run(0.02f);
        Assert.False(Ads.bannerView.shown);
        Add<AdBannerShow>(); Run(0.02f);
        Assert.True(Ads.bannerView.shown);
    }

    [Fact]
    public void DifficultyRisesWithPlayTime()
    {
        // Starting GoHarder is expected to reset HT from 5 to 1.
        GoHarder.HT = 5; Add<GoHarder>();
        // With timeScale at 0, the 40 s of stepped time must not count. HT therefore stays at 1
        // until scaled play time passes about 30 s, which happens only after time resumes.
        Run(29.9f); Time.timeScale = 0; Run(40);
        Assert.Equal(1, GoHarder.HT);
        Time.timeScale = 1; Run(0.2f);
        Assert.Equal(2, GoHarder.HT);
    }
}
