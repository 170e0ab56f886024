/*
 * Drives the main menu and the colour selection scene through taps, swipes and waits. Each test
 * checks the Controller statics, saved prefs, GUI objects and scene changes that its actions
 * produce. IntoSelection boots, waits out the three-second boot screen and taps Play on the main
 * menu, which is where every selection test starts. The unlock prompt, the music toggle and the
 * exit button are each exercised both ways.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static void IntoSelection()
    {
        Game.Boot();
        Game.Do("wait 3.1", "tap Play");
    }

    /// <summary>
    /// A music value of 1 goes with stopped music and the ButtonMusicNo overlay enabled; 0 goes
    /// with playing music and no overlay. Each toggle also writes the new value to prefs under
    /// Music.
    /// </summary>
    [Fact]
    public void MusicToggleStopsAndPlaysTheMusicSavesItAndShowsTheOverlay()
    {
        Game.Boot();
        Game.Do("wait 3.1", "tap ButtonMusic", "wait 0.1");
        var music = Game.Find("Controller").audio;
        Assert.Equal(1, Controller.music);
        Assert.False(music.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.True(Game.Get<GUITexture>("ButtonMusicNo").enabled);
        Game.Do("tap ButtonMusic", "wait 0.1");
        Assert.Equal(0, Controller.music);
        Assert.True(music.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.False(Game.Get<GUITexture>("ButtonMusicNo").enabled);
    }

    /// <summary>
    /// Volume steps 0 to 5 each reach AudioListener.volume as fifths within 0.05 seconds, so step 3
    /// gives 0.6.
    /// </summary>
    [Fact]
    public void VolumeStepsReachTheListener()
    {
        Game.Boot();
        Game.Do("wait 3.1");
        for (int step = 0; step <= 5; step++)
        {
            Controller.volume = step;
            Game.Do("wait 0.05");
            Assert.Equal(step * 0.2f, AudioListener.volume, 3);
        }
    }

    /// <summary>
    /// While an object named iap exists, the exit tap returns true. Once that object is destroyed
    /// and a frame has passed, the tap returns false and Host.quit is set.
    /// </summary>
    [Fact]
    public void ExitQuitsUnlessAnObjectNamedIapExists()
    {
        Game.Boot();
        Game.Do("wait 3.1");
        new GameObject("iap");
        Assert.True(Session.Do("tap ButtonExit"));
        Object.Destroy(Game.Find("iap"));
        Game.Do("wait 0.1");
        Assert.False(Session.Do("tap ButtonExit"));
        Assert.True(Host.quit);
    }

    [Fact]
    public void MainMenuPlayOpensTheColourSelection()
    {
        IntoSelection();
        Assert.Equal("MenuColorSelection", Application.loadedLevelName);
    }

    /// <summary>
    /// An unlocked item paints PlayerCar01 with its texture. The locked Item02 leaves the colour at
    /// Texture01, opens the unlock message and raises ShowingMessage.
    /// </summary>
    [Fact]
    public void ColourItemsPaintThePreviewAndALockedItemOpensTheUnlockMessage()
    {
        IntoSelection();
        Game.Do("tap Item01", "wait 0.1");
        Assert.Equal("Texture01", Game.Get<Renderer>("PlayerCar01").material.mainTexture.name);
        Game.Do("tap Item02", "wait 0.1");
        Assert.Equal("Texture01", Controller.color);
        Assert.NotNull(Game.Find("ButtonUnlockMessage(Clone)"));
        Assert.True(Controller.ShowingMessage);
    }

    /// <summary>
    /// Unlock clears Item03's lock, closes the message, removes the Item03Locked overlay and logs a
    /// rewarded-interstitial call, after which Item03's texture can be chosen. No Thanks closes the
    /// message but leaves Item04's lock and overlay in place.
    /// </summary>
    [Fact]
    public void UnlockClearsTheLockAndNoThanksLeavesIt()
    {
        IntoSelection();
        Game.Do("tap Item03", "tap ButtonUnlock", "wait 0.1");
        Assert.False(Controller.Item03isLocked);
        Assert.Null(Game.Find("ButtonUnlockMessage(Clone)"));
        Assert.Null(Game.Find("Item03Locked"));
        Assert.Contains("AppLovin.ShowRewardedInterstitial", Game.Log.ToString());
        Game.Do("tap Item03", "wait 0.1");
        Assert.Equal("Texture03", Controller.color);

        Game.Do("tap Item04", "tap ButtonNoThanks", "wait 0.1");
        Assert.True(Controller.Item04isLocked);
        Assert.False(Controller.ShowingMessage);
        Assert.Null(Game.Find("ButtonUnlockMessage(Clone)"));
        Assert.NotNull(Game.Find("Item04Locked"));
    }

    /// <summary>
    /// Car 2 puts the selector at x 0.72 and the camera near 3.4. Three left swipes from car 2 end
    /// at 4 rather than 5, and a right swipe from car 1 stays at 1.
    /// </summary>
    [Fact]
    public void SquaresAndSwipesPickTheCarWithinItsBoundsAndTheSelectorAndCameraFollow()
    {
        IntoSelection();
        Game.Do("tap SquareP2", "wait 2");
        Assert.Equal(2, Controller.player);
        Assert.Equal(0.72f, Game.Find("Selector").transform.position.x, 3);
        Assert.Equal(3.4f, Game.Find("MenuCamera").transform.position.x, 1);
        Game.Do("swipe left", "swipe left", "swipe left", "wait 0.3");
        Assert.Equal(4, Controller.player);
        Game.Do("tap SquareP1", "swipe right", "wait 0.3");
        Assert.Equal(1, Controller.player);
        Assert.Equal(0.24f, Game.Find("Selector").transform.position.x, 3);
    }

    /// <summary>
    /// The loading screen shows level 01, a 4.000 objective and X2. GamePlay loads only between 2.9
    /// and 3.1 seconds after the tap.
    /// </summary>
    [Fact]
    public void SelectionPlayShowsTheLoadingScreenThenLoadsTheRun()
    {
        IntoSelection();
        Game.Do("tap Play", "wait 0.1");
        Assert.Equal("01", Game.Text("LoadingLevel"));
        Assert.Equal("$ 4.000 pts", Game.Text("LoadingObjective"));
        Assert.Equal("X2", Game.Text("LoadingSpeed"));
        Assert.Equal(4000, Controller.objective);
        Game.Do("wait 2.8");
        Assert.Equal("MenuColorSelection", Application.loadedLevelName);
        Game.Do("wait 0.2");
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    /// <summary>
    /// With the unlock message open, Play creates no loading screen and no second message.
    /// </summary>
    [Fact]
    public void PlayIsNotDrawnWhileAMessageShows()
    {
        IntoSelection();
        Game.Do("tap Item02", "tap Play", "wait 0.1");
        Assert.Null(Game.Find("BackGroundLoading(Clone)"));
        Assert.Equal(1, Host.Scene.Count(o => o.name == "ButtonUnlockMessage(Clone)"));
    }
}
