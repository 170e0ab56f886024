/*
 * Boots from a prefs file with four saved entries, then checks both sides of the three-second
 * mark: progress loaded, Boot giving way to MenuMain, and the same Controller object kept with its
 * audio playing.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class BootTests
{
    [Fact]
    public void BootLoadsProgressKeepsTheControllerAndOpensTheMenuAfterThreeSeconds()
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllLines(prefs, new[] { "Level=0", "TotalMoney=500", "Record=700", "Music=1" });
        Game.Boot(prefs);
        Game.Do("wait 2.9");
        Assert.Equal("Boot", Application.loadedLevelName);
        // The saved Level of 0 comes back as level 1, while the other three values load unchanged.
        Assert.Equal((1, 500, 700, 1), (Controller.level, Controller.totalMoney, Controller.record, Controller.music));
        var controller = Game.Find("Controller");
        Game.Do("wait 0.2");
        Assert.Equal("MenuMain", Application.loadedLevelName);
        Assert.Same(controller, Game.Find("Controller"));
        Assert.True(controller.audio.isPlaying);
    }
}
