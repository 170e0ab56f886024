// The host's input: it boots the game and turns typed commands into the player's taps, holds,
// swipes and tilts, then reports the loaded scene, the visible texts and the visible pictures.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Session
{
    /// <summary>Empties the world, registers the scenes and builds the boot scene.</summary>
    public static void Boot()
    {
        Host.Reset();
        Layout.Register();
        Host.Load("Boot");
    }

    /// <summary>Where on the screen a named control lies, in mouse pixels: a GUITexture object by
    /// name, or a button that a script draws with GUI.Button (Play, Menu, Continue).</summary>
    public static Vector2 Point(string name)
    {
        var drawn = Host.Scene.SelectMany(o => new Component[] { o.GetComponent(typeof(MainMenuButtonPlay)),
            o.GetComponent(typeof(MenuColorSelectionButtonPlay)), o.GetComponent(typeof(Pause)) }).FirstOrDefault(c => c);
        string prefix = drawn is Pause ? (name == "Menu" ? "Menu" : name == "Continue" ? "Continue" : null)
            : name == "Play" ? "" : null;
        if (drawn && prefix != null)
        {
            float F(string field) => (float)drawn.GetType().GetField(field).GetValue(drawn);
            return new Vector2(F("positionX" + prefix) + F("sizeX" + prefix) / 2,
                Screen.height - F("positionY" + prefix) - F("sizeY" + prefix) / 2);
        }
        var control = Host.Scene.FirstOrDefault(o => o.name == name && o.guiTexture)
            ?? throw new ArgumentException("no control named " + name);
        var r = control.guiTexture.screenRect;
        return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>Runs one command; false once the game has quit or the command is quit.</summary>
    public static bool Do(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return !Host.quit;
        switch (words[0])
        {
            case "wait":
                Host.Run(Number(words[1]));
                break;
            case "tap":
            case "hold":
                var p = Point(words[1]);
                Host.SetMouse(true, p.x, p.y);
                if (words[0] == "hold") Host.Run(Number(words[2])); else Host.Step();
                Host.SetMouse(false, p.x, p.y);
                Host.Step();
                break;
            case "swipe":
                float from = words[1] == "left" ? 360 : 120;
                Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(from, 400) });
                Host.Step();
                Host.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(480 - from, 400) });
                Host.Step();
                Host.SetTouches();
                break;
            case "tilt":
                Host.SetTilt(Number(words[1]));
                break;
            case "quit":
                return false;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
        return !Host.quit;
    }

    /// <summary>The loaded scene's name, each visible text by object name, then the visible
    /// pictures on one line.</summary>
    public static string Report() =>
        "[" + Application.loadedLevelName + "]" + string.Concat(Host.Scene
            .Select(o => o.guiText).Where(t => t && t.enabled).Select(t => "\n  " + t.name + ": " + t.text))
        + "\n  pictures: " + string.Join(", ", Host.Scene
            .Select(o => o.guiTexture).Where(t => t && t.enabled).Select(t => t.name));

    public static void Main()
    {
        Boot();
        string line = Console.In.ReadLine();
        if (line == null)
        {
            while (Application.loadedLevelName != "MenuMain") Host.Step();
            Console.WriteLine(Report());
            return;
        }
        for (; line != null; line = Console.In.ReadLine())
        {
            bool goOn;
            try { goOn = Do(line); }
            catch (ArgumentException e) { Console.WriteLine(e.Message); continue; }
            Console.WriteLine("> " + line + "\n" + Report());
            if (!goOn) break;
        }
    }
}
