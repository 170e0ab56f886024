/*
 * Covers the pause menu and the end-of-run score table. Crash waits one second into a run, sets
 * the run's money, sends Crash to the car and waits long enough for the table to appear, so each
 * test controls what the table shows. One test reuses its prefs file for a later boot to read back
 * what was saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseAndScoreTests
{
    /// <summary>
    /// Two pause taps leave a single pause screen, with time scale and volume at 0, and the timer
    /// and the car's z frozen through two seconds. Continue restores both values to 1, and a
    /// further 1.1 seconds takes exactly one second off the timer. Menu then leaves for MenuMain
    /// with the time scale back at 1.
    /// </summary>
    [Fact]
    public void PauseFreezesTimeAndSoundContinueResumesAndMenuLeaves()
    {
        Game.IntoRun();
        Game.Do("wait 1", "tap ButtonPause", "tap ButtonPause");
        Assert.Equal((0f, 0f, true), (Time.timeScale, AudioListener.volume, Controller.isPaused));
        Assert.Single(Host.Scene, o => o.name == "BackGroundPause(Clone)");
        float time = Controller.time, z = Game.Find("Player").transform.position.z;
        Game.Do("wait 2");
        Assert.Equal((time, z), (Controller.time, Game.Find("Player").transform.position.z));
        Game.Do("tap Continue", "wait 1.1");
        Assert.Equal((1f, 1f, false), (Time.timeScale, AudioListener.volume, Controller.isPaused));
        Assert.Null(Game.Find("BackGroundPause(Clone)"));
        Assert.Equal(time - 1, Controller.time);
        Game.Do("tap ButtonPause", "tap Menu");
        Assert.Equal(("MenuMain", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    static void Crash(int money)
    {
        Game.Do("wait 1");
        Controller.money = money;
        Game.Find("Player").SendMessage("Crash");
        Game.Do("wait 1.1");
    }

    /// <summary>
    /// Record keeps the better run (3000), while TotalMoney adds both runs (3000 + 1000 = 4000). A
    /// fresh boot from the same prefs reads back the record, the total and the level 3 set during
    /// the second run.
    /// </summary>
    [Fact]
    public void TheScoreTableShowsTheRunAndSavesABeatenRecordForTheNextBoot()
    {
        string prefs = System.IO.Path.GetTempFileName();
        Game.IntoRun(prefs);
        Crash(3000);
        Assert.Equal("$ 3000", Game.Text("Score"));
        Assert.Equal(Controller.distance.ToString("F1") + " m", Game.Text("DistanceScore"));
        Assert.Equal("$ 3000", Game.Text("ScoreTable(Clone)"));
        Assert.Equal("$ 3000", Game.Text("TotalMoney"));

        Game.Do("tap ButtonNextLevel", "wait 3.1");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Controller.level = 3;
        Crash(1000);
        Assert.Equal("$ 3000", Game.Text("ScoreTable(Clone)"));
        Assert.Equal("$ 4000", Game.Text("TotalMoney"));

        Game.Boot(prefs);
        Game.Do("wait 0.1");
        Assert.Equal((3000, 4000, 3), (Controller.record, Controller.totalMoney, Controller.level));
    }

    /// <summary>
    /// Restart logs an interstitial-ad call, removes the table and reaches GamePlay after three
    /// seconds. Home on the second table goes straight to MenuMain.
    /// </summary>
    [Fact]
    public void ScoreTableButtonsLeadHomeAndRestartWithAnInterstitial()
    {
        Game.IntoRun();
        Crash(0);
        Game.Do("tap ButtonRestart", "wait 0.1");
        Assert.Contains("AdmobAd.ShowInterstitialAd", Game.Log.ToString());
        Assert.Null(Game.Find("ScoreTable(Clone)"));
        Game.Do("wait 3");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Crash(0);
        Game.Do("tap ButtonHome");
        Assert.Equal("MenuMain", Application.loadedLevelName);
    }
}
