/*
 * Drives touch controllers and the player scripts that use them with simulated touches and time
 * steps, then checks the physics, animator, audio and scene state. Zone gives each controller its
 * own 100-unit-wide strip along x, so a touch's x coordinate picks which controller receives it.
 * Player wires a touchpad at 0 and a jump button at 200 into a Move or Move2 component, then sends
 * a collision message to set the grounded state. Each test touches, steps and asserts.
 */
using System;
using NControl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.TouchPhase;

public class TouchTests : Host
{
    /// <summary>
    /// A single clip instance, so the jump test can compare the audio source's clip against it by
    /// reference.
    /// </summary>
    readonly AudioClip clip = new AudioClip();
    Rigidbody2D body; AudioSource audio; Animator anim;

    static T Zone<T>(int x) where T : CNAbstractController, new()
    {
        var c = Add<T>(); c.TouchZone = new Rect(x, 0, 100, 100); return c;
    }

    /// <summary>
    /// Presses at the pad's centre, steps, then moves by dx, dy and steps again, so the pad sees a
    /// drag of exactly that offset.
    /// </summary>
    static void Drag(float dx, float dy)
    {
        Touch(50, 50, Began); Run(.02f);
        Touch(50 + dx, 50 + dy, Moved); Run(.02f);
    }

    GameObject Player(bool two, bool grounded, int mode = 0)
    {
        // This is a static field, so it is set before Move2 is added. Mode 1 is the S mode that
        // the jetpack test enables.
        Move2.haveSmode = mode;
        var pad = Zone<CNTouchpad>(0);
        var jump = Zone<CNButton>(200);
        new GameObject("S");
        var p = new GameObject("player");
        new GameObject("ShootFrom").transform.parent = p.transform;
        body = p.AddComponent<Rigidbody2D>(); audio = p.AddComponent<AudioSource>(); anim = p.AddComponent<Animator>();
        // The player starts at y = 90, so the expected facings after a drag (0 or 180) both differ
        // from the start.
        p.transform.eulerAngles = new Vector3(0, 90, 0);
        if (two) { var m = p.AddComponent<Move2>(); m.Button = jump; m.MovementJoystick = pad; }
        else { var m = p.AddComponent<Move>(); m.Button = jump; m.MovementJoystick = pad; m.Jump = clip; }
        Run(.02f);
        p.SendMessage(grounded ? "OnCollisionStay2D" : "OnCollisionExit2D");
        return p;
    }

    [Theory]
    [InlineData(false, 20, true, 0, 1)]
    [InlineData(false, -20, true, 0, -1)]
    [InlineData(false, 20, false, 0, 0)]
    [InlineData(false, 20, true, 25, 0)]
    [InlineData(true, -20, true, 0, -1)]
    [InlineData(true, 20, false, 0, 0)]
    public void PadPushesAndTurnsButtonJumps(bool two, int dx, bool grounded, float vx, int push)
    {
        var p = Player(two, grounded);
        body.velocity = new Vector2(vx, 0);
        Drag(dx, 0);
        // Only the sign of the velocity change is compared. For example, vx 25 with dx 20 expects
        // 0, so a body already moving at 25 gets no further push.
        Assert.Equal(push, Math.Sign(body.velocity.x - vx));
        Assert.Equal(dx < 0 ? 180 : 0, p.transform.eulerAngles.y, 3);
        // Finger id 1 at x = 250 lands in the jump button's strip (200 to 300), apart from the
        // pad's finger.
        Touch(250, 50, Began, 1); Run(.02f);
        Assert.Equal(grounded, body.velocity.y > 0);
        Assert.Equal(grounded, audio.isPlaying && (two || audio.clip == clip));
    }

    [Theory, InlineData(0), InlineData(1), InlineData(2), InlineData(3)]
    public void RewolwerPicksLayerAndContactsSetFalling(int r)
    {
        var p = Player(false, true);
        Move.rewolwer = r;
        Run(.02f);
        // Only layer r has weight 1. For example, r = 2 expects the weights 0, 0, 1, 0.
        for (int i = 0; i < 4; i++) Assert.Equal(i == r ? 1 : 0, anim.GetLayerWeight(i));
        p.SendMessage("OnCollisionExit2D");
        Assert.True(Move.isFalling && anim.GetBool("Grounded"));
    }

    [Theory, InlineData(false), InlineData(true)]
    public void Move2JetpackOnlyInSMode(bool s)
    {
        Player(true, false, s ? 1 : 0);
        Assert.Equal(s, Move2.S.activeSelf);
        Drag(0, 20);
        Assert.Equal(s, body.velocity.y > 0);
        Assert.Equal(s, anim.GetBool("Fly"));
    }

    [Theory]
    [InlineData(0, 0, "Choselev", 0)]
    [InlineData(1, 1, "Choselev", 1)]
    [InlineData(1, 0, "", 9)]
    [InlineData(2, 0, "MenuPre", 9)]
    public void ChoseWeaponButtons(int button, int haveGun, string level, int rewolwer)
    {
        PlayerPrefs.SetInt("HaveGun", haveGun);
        Move.rewolwer = 9;
        var w = Add<ChoseWeapon>();
        w.Gun = Add<Text>(w);
        w.Guzior = Zone<CNButton>(0); w.Guzior2 = Zone<CNButton>(100); w.Guzior3 = Zone<CNButton>(200);
        // Touches the middle of a strip. For example, button 2 gives x = 250, which is inside
        // Guzior3's zone at 200.
        Touch(button * 100 + 50, 50, Began); Run(.02f);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Equal(rewolwer, Move.rewolwer);
        Assert.Equal(haveGun == 1, w.Gun.color.g > 0.5f);
    }

    [Fact]
    public void ButtonTestLogsPressHoldLift()
    {
        Add<ButtonTest>().Button = Zone<CNButton>(0);
        Assert.Equal("Button pressed\nButton is being pressed\nButton released\n",
            Log(() => { foreach (var f in new[] { Began, Moved, Ended }) { Touch(5, 5, f); Run(.02f); } }));
    }

    [Fact]
    public void ThrowablePadDecaysAfterLiftThenSnapsToZero()
    {
        var t = Zone<CNThrowableTouchpad>(0);
        t.SpeedDecay = .5f;
        var moves = new System.Collections.Generic.List<float>();
        t.ControllerMovedEvent += (v, c) => moves.Add(v.x);
        Drag(10, 0);
        Touch(0, 0, Ended); Run(1);
        // With SpeedDecay 0.5, each value after the lift is half the one before: 1, 0.5, 0.25 and
        // so on down to 0.03125. The axis then reads 0.
        Assert.Equal(new[] { 1, .5f, .25f, .125f, .0625f, .03125f }, moves);
        Assert.Equal(0f, t.GetAxis("Horizontal"));
    }
}
