using UnityEngine;
using Xunit;

public class BootTests
{
    [Fact]
    public void BootLoadsProgressKeepsTheControllerAndOpensTheMenuAfterThreeSeconds()
    {
        Game.Boot();
        Game.Do("wait 2.9");
        Assert.Equal("Boot", Application.loadedLevelName);
        Assert.Equal(1, Controller.level);
        var controller = Game.Find("Controller");
        Game.Do("wait 0.2");
        Assert.Equal("MenuMain", Application.loadedLevelName);
        Assert.Same(controller, Game.Find("Controller"));
        Assert.True(controller.audio.isPlaying);
    }
}
