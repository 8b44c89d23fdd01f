using System;
using System.Collections.Generic;
using System.Threading;
using NControl;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. It builds in code the objects of each scene that the game
/// loads, as the scene file would, steps the frames, plays the input and follows
/// Application.LoadLevel. Arguments: NAME [SCRIPTS_URL].
/// </summary>
static class Program
{
    const float Step = 0.02f, Gravity = 9.81f, Wall = 20f, Reach = 1.2f;
    static string user, url = "http://127.0.0.1:8080/scripts/";
    static int result;

    static int Main(string[] args)
    {
        if (args.Length < 1) { Console.WriteLine("arguments: NAME [SCRIPTS_URL]"); return 2; }
        user = args[0];
        if (args.Length > 1) url = args[1];
        for (;;)
        {
            string scene = Application.loadedLevelName;
            Console.WriteLine("== scene: " + (scene == "" ? "(first scene)" : scene));
            Func<int, bool> host = Build(scene);
            if (host == null)
            {
                Console.WriteLine("== " + scene + " is not built here; stop");
                return result;
            }
            // The host's part, then the frame; a scene that loads another is gone at its end.
            for (int frame = 0; Application.loadedLevelName == scene; frame++)
            {
                if (!host(frame)) return result;
                Engine.Step(Step);
            }
        }
    }

    static Func<int, bool> Build(string scene)
    {
        switch (scene)
        {
            case "":
                Add<ChangeLev>("ChangeLev");
                Add<Ads>("Ads");
                Add<ScreenLock>("ScreenLock");
                return f => true;
            case "makinguser":
                var check = Add<CheckUserMySql>("CheckUser");
                check.Info = Add<Text>("Info");
                check.pole = Add<InputField>("Field");
                check.CheckScoreURL = url + "retriev.php?user=";
                check.addScoreURL = url + "CreateNewUser.php?user=";
                return f =>
                {
                    if (f == 1)
                    {
                        Console.WriteLine("types \"" + user + "\" and presses Go");
                        check.pole.text = user;
                        check.Go();
                    }
                    if (check.Info.text != "")
                    {
                        Console.WriteLine("Info: " + check.Info.text);
                        result = 1;
                        return false;
                    }
                    // The server answers in real time.
                    Thread.Sleep(10);
                    return true;
                };
            case "MenuPre":
                var menu = Add<TouchMenu>("TouchMenu");
                Add<CoinControlManagerMenu>("CoinControl").Coins = Add<Text>("Coins");
                Add<MenuConnection>("Connection").tekst = Add<Text>("Connected");
                Add<CheckAll>("CheckAll");
                Add<AdBannerShow>("AdBannerShow");
                return Press(menu.Choselev, "presses the level choice");
            case "choselev":
                var levels = Add<ChoseLevel>("ChoseLevel");
                levels.Level = Add<Text>("Level2");
                levels.Level2 = Add<Text>("Level3");
                levels.Level3 = Add<Text>("Level4");
                return Press(levels.lvl1, "presses level 1");
            case "getready":
                return Level();
        }
        return null;
    }

    /// <summary>Presses a button (calls its method, as the UI would) after the first frame.</summary>
    static Func<int, bool> Press(Action button, string what)
    {
        return f =>
        {
            if (f == 1)
            {
                Console.WriteLine(what);
                button();
            }
            return true;
        };
    }

    static Func<int, bool> Level()
    {
        Add<Manager>("Manager").Enemy = 0;
        Add<GoHarder>("GoHarder");
        Add<HideBanner>("HideBanner");
        GameObject ground = Obj("Ground");
        var pad = Add<CNTouchpad>("Pad");
        pad.TouchZone = new Rect(0, 0, 480, 540);
        var jump = Add<CNButton>("JumpButton");
        jump.TouchZone = new Rect(1440, 0, 480, 540);

        GameObject player = Obj("Gracz", null, "Player");
        player.AddComponent<Rigidbody2D>().mass = 0.5f;
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        Obj("ShootFrom", player);
        var move = player.AddComponent<Move>();
        move.Button = jump;
        move.MovementJoystick = pad;
        move.Jump = new AudioClip();
        var health = player.AddComponent<healthcat>();
        health.maxHealth = 3;
        health.zytko = Add<Image>("Heart1");
        health.zytko2 = Add<Image>("Heart2");
        health.zytko3 = Add<Image>("Heart3");
        health.Articulate = Add<Text>("Shout");
        health.prefab = Obj("Blood");
        health.prefab.SetActive(false);

        var cam = Add<Cam>("Cam");
        cam.gameObject.AddComponent<Camera>();
        cam.target = player.transform;
        cam.transform.position = new Vector3(0, 3, -5.97f);
        Text score = Add<Text>("Score"), coins = Add<Text>("Coins"), ammo = Add<Text>("Ammo"), granade = Add<Text>("Granade");
        Add<Counter>("Counter").Score = score;
        Add<CoinCOntrols>("CoinControls").Coins = coins;
        var ammoManager = Add<AmmoManager>("AmmoManager");
        ammoManager.Ammo = ammo;
        ammoManager.Granade = granade;

        var coin = Add<Rigidbody2D>("Coin");
        coin.gameObject.AddComponent<Coin>();
        coin.gameObject.SetActive(false);
        GameObject enemy = Obj("Enemy", null, "Enemy");
        var enemyBody = enemy.AddComponent<Rigidbody2D>();
        var walk = enemy.AddComponent<WalkingEnemyToPlayer>();
        walk.player = player.transform;
        walk.Animatorx = enemy.AddComponent<Animator>();
        walk.Enemy_Speed = 10;
        walk.MinDist = 1;
        walk.Coina = coin;
        var kill = enemy.AddComponent<KillEnemy>();
        kill.anim = walk.Animatorx;
        kill.objekt = enemy;
        Obj("Knife", enemy, "Knife").AddComponent<Collider2D>();
        enemy.SetActive(false);
        var spawner = Add<Instantiate>("Spawner");
        spawner.Piesel = enemyBody;
        spawner.transform.position = new Vector3(-18, 0, 0);

        var drop = Add<CoinDrop>("CoinDrop");
        drop.Coin = coin;
        drop.transform.position = new Vector3(0, 4, 0);
        var next = Add<NextLevel>("NextLevel");
        next.GetReady = Add<Text>("GetReady");
        next.GetReady.enabled = false;
        Add<OnPlayChecker>("OnPlayChecker");

        var grounded = new HashSet<GameObject>();
        var inReach = new HashSet<GameObject>();
        return f =>
        {
            if (f > 0 && f % 50 == 0)
            {
                int hearts = (health.zytko.enabled ? 1 : 0) + (health.zytko2.enabled ? 1 : 0) + (health.zytko3.enabled ? 1 : 0);
                Console.WriteLine("{0,4}s  score {1}  coins {2}  ammo {3}  grenades {4}  hearts {5}{6}", f / 50, score.text,
                    coins.text, ammo.text, granade.text, hearts, health.Articulate.enabled ? "  \"" + health.Articulate.text + "\"" : "");
            }
            if (f == 6000)
            {
                Console.WriteLine("== two minutes of game time played; stop");
                return false;
            }
            // Input: the pad held right (the finger moves 5 px each frame), the jump button
            // tapped every three seconds.
            var touches = new List<Touch>();
            touches.Add(new Touch { fingerId = 0, position = new Vector2(200 + 5 * f, 200), phase = f == 0 ? TouchPhase.Began : TouchPhase.Moved });
            if (f % 150 == 100 || f % 150 == 101)
                touches.Add(new Touch { fingerId = 1, position = new Vector2(1700, 200), phase = f % 150 == 100 ? TouchPhase.Began : TouchPhase.Ended });
            Input.touches = touches.ToArray();
            if (f == 0) return true;
            // Physics, once every script has started: ground and walls, gravity, contacts, and a
            // knife hit each time an enemy comes within reach of the player.
            Physics(player, ground, grounded);
            foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Physics(e, ground, grounded);
                if (Vector3.Distance(e.transform.position, player.transform.position) >= Reach) inReach.Remove(e);
                else if (inReach.Add(e)) player.SendMessage("OnTriggerEnter2D", e.transform.GetChild(0).GetComponent<Collider2D>());
            }
            return true;
        };
    }

    /// <summary>Ground at y 0 between two walls: a body above it falls; a body on it is told of
    /// the contact every frame, and of its end when it leaves.</summary>
    static void Physics(GameObject go, GameObject ground, HashSet<GameObject> grounded)
    {
        var body = go.GetComponent<Rigidbody2D>();
        Vector3 p = go.transform.position;
        if (Math.Abs(p.x) > Wall)
        {
            p.x = Math.Clamp(p.x, -Wall, Wall);
            body.velocity = new Vector2(0, body.velocity.y);
        }
        if (p.y > 0)
        {
            body.velocity += new Vector2(0, -Gravity * Step);
            if (grounded.Remove(go)) go.SendMessage("OnCollisionExit2D");
        }
        else
        {
            p.y = 0;
            if (body.velocity.y < 0) body.velocity = new Vector2(body.velocity.x, 0);
            grounded.Add(go);
            go.SendMessage("OnCollisionStay2D", new Collision2D(ground));
        }
        go.transform.position = p;
    }

    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    static T Add<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }
}
