// Drives the game through the layout and commands of examples/Play on the engine stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static StringWriter Log;

    /// <summary>The game's statics as they are before any run, taken at the first boot.</summary>
    static readonly List<(FieldInfo field, object value)> firstValues = typeof(Controller).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    /// <summary>A fresh boot: the game's statics at their first values, a seed, and saved prefs
    /// in a file of their own unless one is given.</summary>
    public static void Boot(string prefs = null, int seed = 1)
    {
        foreach (var (field, value) in firstValues)
            field.SetValue(null, value);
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
