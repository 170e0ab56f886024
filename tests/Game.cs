// Drives the game through the layout and commands of examples/Play on the engine stand-in.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static StringWriter Log;

    /// <summary>A fresh boot: the game's statics at their first values, a seed, and saved prefs
    /// in a file of their own unless one is given.</summary>
    public static void Boot(string prefs = null, int seed = 1)
    {
        foreach (var type in typeof(Controller).Assembly.GetTypes())
            type.TypeInitializer?.Invoke(null, null);
        PlayerPrefs.path = prefs ?? Path.GetTempFileName();
        UnityEngine.Random.seed = seed;
        Host.Out = Log = new StringWriter();
        Session.Boot();
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Session.Do(command);
    }

    /// <summary>From the boot through both menus and the loading screen into a run.</summary>
    public static void IntoRun(string prefs = null)
    {
        Boot(prefs);
        Do("wait 3.1", "tap Play", "tap Play", "wait 3.1");
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static T Get<T>(string name) where T : Component => (T)Find(name).GetComponent(typeof(T));

    public static string Text(string name) => Get<GUIText>(name).text;

    /// <summary>Puts the player's car at a place, as if it had driven there.</summary>
    public static void Place(float x, float z)
    {
        var car = Find("Player").transform;
        car.position = new Vector3(x, car.position.y, z);
    }
}
