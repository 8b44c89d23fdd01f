/*
 * Movement tests for the patrolling enemies, drifting clouds, the camera, the laser and small
 * helper behaviours. Points creates waypoints from digit pairs, and Path steps time in 0.1 s
 * frames, recording the position and facing after each one. The expected strings therefore
 * describe whole routes, including turns and loops.
 */
using System;
using UnityEngine;
using Xunit;

public class MoverTests : Host
{
    static Transform[] Points(string xy)
    {
        // Each space-separated pair of digits becomes a position: "21" is (2, 1, 0). Only
        // single-digit coordinates can be written this way.
        return Array.ConvertAll(xy.Split(' '), p => { var t = new GameObject().transform; t.position = new Vector3(p[0] - '0', p[1] - '0', 0); return t; });
    }

    static string Path(Component m, int frames)
    {
        string s = "";
        for (int i = 0; i < frames; i++)
        {
            Engine.Step(.1f);
            Transform t = m.transform;
            // The recorded token is x and y joined, then "<" when the object's local right points
            // toward negative x and ">" otherwise. For example, (2, 1) facing left gives "21< ".
            s += t.position.x + "" + t.position.y + ((t.rotation * Vector3.right).x < 0 ? "< " : "> ");
        }
        return s;
    }

    [Fact]
    public void BeePatrolsAndFlips()
    {
        var other = new GameObject("Enemy");
        var b = Add<Bee>("Enemy");
        // At moveSpeed 10, each 0.1 s frame covers one unit, so every frame lands exactly on the
        // next waypoint. After the last point the route starts again at 00.
        b.Punkty = Points("00 10 20 21 11 01");
        b.moveSpeed = 10;
        Assert.Equal("10> 20> 21< 11< 01< 00> 10> ", Path(b, 7));
        Hit(b, "Bullet");
        Run(.1f);
        // A Bullet destroys only the Bee. The other object tagged "Enemy" must survive.
        Assert.True(other && !b);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void WaypointsAndCloudsLoop(bool clouds)
    {
        dynamic m = clouds ? Add<chmurki>() : (Component)Add<Waypoints>();
        m.Punkty = Points("00 10 11 01");
        m.moveSpeed = 10f;
        // Both follow the same square route. Clouds always face right, while Waypoints face left
        // except on arrival at 00.
        Assert.Equal(clouds ? "10> 11> 01> 00> 10> " : "10< 11< 01< 00> 10< ", Path(m, 5));
    }

    [Fact]
    public void CamFollowsAboveZero()
    {
        var cam = Add<Cam>();
        Add<Camera>(cam);
        (cam.target = new GameObject().transform).position = new Vector3(3, 5, 0);
        cam.transform.position = new Vector3(0, 1, -10);
        Run(5);
        // After 5 s of following, the target sits at the horizontal centre and 30% up the view.
        Vector3 v = cam.camera.WorldToViewportPoint(cam.target.position);
        Assert.Equal(0.5f, v.x, 3);
        Assert.Equal(0.3f, v.y, 3);
        // Once the camera is placed at (0, -1, 0), it is expected to stay there even though the
        // target is still at (3, 5).
        cam.transform.position = -Vector3.up;
        Run(1);
        Assert.Equal(-Vector3.up, cam.transform.position);
    }

    [Fact]
    public void LaserFliesUpFor3s()
    {
        var l = Add<Laser>();
        // A 90° turn about z points the laser's local up along negative x. After 1 s it is at x =
        // -15, so it flies along its own up at 15 units per second.
        l.transform.rotation = Quaternion.Euler(0, 0, 90);
        Run(1);
        Assert.Equal(new Vector3(-15, 0, 0), l.transform.position);
        // The laser lasts about 3 s: it is still present at 2.9 s and gone by 3.1 s.
        Run(1.9f);
        Assert.True(l);
        Run(.2f);
        Assert.False(l);
    }

    [Fact]
    public void LockRotationDieAndSoundOnEnable()
    {
        var d = Add<Die>();
        d.objekt = new GameObject();
        var s = Add<AudioSource>(d);
        Add<AminationAudio>(d);
        Add<LockRotation>(d);
        d.transform.rotation = Quaternion.Euler(0, 0, 30);
        Run(.02f);
        // LockRotation undoes the 30° tilt, Die destroys objekt, and AminationAudio plays the
        // sound whenever the object is enabled and stops it when the object is disabled.
        Assert.Equal(Vector3.up, d.transform.up);
        Assert.False(d.objekt);
        Assert.True(s.isPlaying);
        d.gameObject.SetActive(false);
        Assert.False(s.isPlaying);
        d.gameObject.SetActive(true);
        Assert.True(s.isPlaying);
    }
}
