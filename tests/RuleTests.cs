/*
 * Checks the numeric rules of a run by setting Controller statics directly and stepping the host,
 * instead of waiting for the values to come about in play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// The pairs trace a 0.05 drop per round from 1 at round 1: round 3 gives 0.9 and round 4 gives
    /// 0.85. The interval reaches 0.55 at round 10 and holds there at round 11 instead of falling
    /// to 0.5.
    /// </summary>
    [Fact]
    public void SpeedRoundsShortenTheBlockIntervalFromOneSecondToAHalfAndAQuarterThenHold()
    {
        Game.IntoRun();
        var blocks = Game.Get<RoadBlocksCreator>("RoadBlocksCreator");
        foreach (var (x, interval) in new[] { (1, 1f), (4, 0.85f), (10, 0.55f), (11, 0.55f), (3, 0.9f) })
        {
            Controller.x = x;
            Host.Step();
            Assert.Equal(interval, blocks.intervalA, 3);
        }
    }

    /// <summary>
    /// A start-marker copy set two units ahead is driven into, and after 3.3 seconds the newest
    /// finish marker is measured. The distance rises 50 per level from the 600 seen at level 1, so
    /// level 2 gives 650 and level 5 gives 800, and by level 9 it is held at 850.
    /// </summary>
    [Fact]
    public void TheDropOffLiesFurtherAheadEachLevelUpToEightHundredAndFifty()
    {
        Game.IntoRun();
        Game.Do("wait 1");
        var prefab = Game.Get<TaxiMarkCreator>("TaxiMarkCreator").taxiMarkStart;
        foreach (var (level, ahead) in new[] { (2, 650f), (5, 800f), (9, 850f) })
        {
            Controller.level = level;
            var start = (GameObject)Object.Instantiate(prefab);
            var car = Game.Find("Player").transform.position;
            start.transform.position = new Vector3(car.x, 0.5f, car.z + 2);
            Game.Do("wait 3.3");
            var finish = Host.Scene.Last(o => o.name == "MarkFinish(Clone)");
            Assert.Equal(start.transform.position.z + ahead, finish.transform.position.z, 1);
        }
    }

    /// <summary>
    /// The first payout plays MoneyAdd04. After the half-second gap, payouts one frame apart climb
    /// from MoneyAdd01 to MoneyAdd04 and then stay at 04.
    /// </summary>
    [Fact]
    public void CoinSoundsStepUpOnQuickPayoutsAndRestartAfterAPause()
    {
        Game.IntoRun();
        var car = Game.Find("Player");
        car.SendMessage("MoneyAddSmall");
        Game.Do("wait 0.5");
        for (int i = 0; i < 5; i++)
        {
            car.SendMessage(i % 2 == 0 ? "MoneyAddSmall" : "MoneyAddMedium");
            Host.Step();
        }
        Assert.Equal(new[] { "MoneyAdd04", "MoneyAdd01", "MoneyAdd02", "MoneyAdd03", "MoneyAdd04", "MoneyAdd04" },
            car.audio.played.Where(c => c.StartsWith("MoneyAdd")));
    }

    /// <summary>
    /// The level is printed with a leading zero, and the objective uses a dot as its thousands
    /// separator. The values do not rise steadily: level 7 shows 10.000 and X1, below level 4's
    /// 20.000 and X8.
    /// </summary>
    [Fact]
    public void TheLoadingScreenShowsEachLevelsObjectiveAndSpeed()
    {
        Game.Boot();
        Game.Do("wait 3.1", "tap Play");
        foreach (var (level, objective, speed) in new[] { (3, "$ 12.000 pts", "X6"), (4, "$ 20.000 pts", "X8"), (7, "$ 10.000 pts", "X1") })
        {
            Controller.level = level;
            Object.Instantiate(Game.Get<MenuColorSelectionButtonPlay>("ButtonPlay").backGroundLoading);
            Game.Do("wait 0.1");
            Assert.Equal(("0" + level, objective, speed),
                (Game.Text("LoadingLevel"), Game.Text("LoadingObjective"), Game.Text("LoadingSpeed")));
            Object.Destroy(Game.Find("BackGroundLoading(Clone)"));
            Game.Do("wait 0.1");
        }
    }
}
