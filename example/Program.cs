using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It builds in code the objects of each scene that the game
/// loads, as the scene file would, steps the frames and follows Application.LoadLevel.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        new GameObject("Main").AddComponent<ChangeLev>();
        Engine.Step(0.02f);
        Console.WriteLine("scene: " + Application.loadedLevelName);
    }
}
