using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the host's part for a test: an empty scene, cleared PlayerPrefs and timeScale 1
/// at the start; objects, frames, contacts and touches on demand.</summary>
public abstract class Host
{
    protected Host() { Engine.Reset(); }

    protected static T Add<T>(string name = "object") where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

    protected static T Add<T>(Component to) where T : Component, new() { return to.gameObject.AddComponent<T>(); }

    protected static void Run(float seconds, float step = 0.02f)
    {
        for (int i = 0; i < Math.Round(seconds / step); i++) Engine.Step(step);
    }

    /// <summary>Steps frames, in real time too, until the condition holds or five seconds pass.</summary>
    protected static void Until(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++) { Thread.Sleep(10); Engine.Step(0.02f); }
    }

    /// <summary>Reports a contact with a new object of that tag, as physics would.</summary>
    protected static GameObject Hit(Component target, string tag, string message = "OnTriggerEnter2D")
    {
        var other = new GameObject(tag) { tag = tag };
        target.gameObject.SendMessage(message, message.StartsWith("OnTrigger") ? other.AddComponent<Collider2D>() : (object)new Collision2D(other));
        return other;
    }

    protected static void Touch(float x, float y, TouchPhase phase, int finger = 0)
    {
        Input.touches = new[] { new Touch { fingerId = finger, position = new Vector2(x, y), phase = phase } };
    }

    protected static string Log(Action action)
    {
        TextWriter old = Console.Out;
        var w = new StringWriter();
        Console.SetOut(w);
        try { action(); } finally { Console.SetOut(old); }
        return w.ToString();
    }

    /// <summary>Starts the server stand-in on a free port of 127.0.0.1; gives its scripts URL.</summary>
    protected static string Server(out GameServer server)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = new GameServer(port);
        return "http://127.0.0.1:" + port + "/scripts/";
    }
}
