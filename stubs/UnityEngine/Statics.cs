// Stand-in of the Unity engine, not the engine: time, input, screen, application and saved
// preferences, with the members that the game's scripts call. The host sets the input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime => Host.delta * timeScale;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static bool held, heldBefore;
        internal static Vector3 mouseBefore;
        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }
        public static Touch[] touches { get; internal set; } = new Touch[0];

        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !heldBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && heldBefore;
        public static Touch GetTouch(int index) => touches[index];

        /// <summary>"Mouse X" is the mouse's move since the last frame.</summary>
        public static float GetAxis(string axisName) =>
            axisName == "Mouse X" ? (mousePosition.x - mouseBefore.x) * 0.1f : 0;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width = 480, height = 800;
        public static int sleepTimeout;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static string loadedLevelName { get; internal set; }

        /// <summary>At the end of the frame, every object not kept is destroyed and the host builds
        /// the named scene.</summary>
        public static void LoadLevel(string name) => Host.levelToLoad = name;

        public static void Quit() => Host.quit = true;
    }

    /// <summary>Saved ints, written to a file at each change so that they survive a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        /// <summary>The file's path, a setting of the host.</summary>
        public static string path { get => file; set { file = value; values = null; } }

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2)
                .ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
