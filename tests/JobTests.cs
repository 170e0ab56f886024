/*
 * Exercises in-run pickups and the taxi job by putting objects or the car where they are needed,
 * then stepping simulated time with Game.Do waits. A pickup is a copy of one of the ObjectsCreator
 * roadBlocks prefabs, set three units ahead of the car in its lane. The taxi test instead waits
 * for a start marker to spawn and parks the car just short of it. Most payout checks set
 * Controller.times to 2 before the pickup or drop-off is reached.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>Drops a copy of a pickup prefab just ahead of the car, in its lane.</summary>
    static void PickupAhead(int index)
    {
        var pickup = (GameObject)Object.Instantiate(Game.Get<ObjectsCreator>("ObjectsCreator").roadBlocks[index]);
        var car = Game.Find("Player").transform.position;
        pickup.transform.position = new Vector3(car.x, 0.5f, car.z + 3);
    }

    /// <summary>
    /// Steps the host one frame at a time until an object with that name exists, giving up after
    /// 600 steps, and then returns whatever Find yields.
    /// </summary>
    static GameObject Spawned(string name)
    {
        for (int i = 0; i < 600 && !Game.Find(name); i++) Host.Step();
        return Game.Find(name);
    }

    /// <summary>The second case drives into a drop-off marker that is itself named TaxiMarkFinish.</summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ATaxiJobPicksThePassengerUpAndDropsThemOffForPayAndTime(bool markerNamed)
    {
        Game.IntoRun();
        var start = Spawned("MarkStart(Clone)");
        // The car is set 1.5 units short of the start marker, so the 0.1 seconds that follow carry
        // it into the marker.
        Game.Place(start.transform.position.x, start.transform.position.z - 1.5f);
        Game.Do("wait 0.1");
        Assert.True(TaxiMarkCreator.onDuty);
        Assert.True(Controller.gettingPassenger);
        Assert.NotNull(Game.Find("MessageTakeThePassenger(Clone)"));
        Assert.False(Game.Find("TaxiMarkStart").renderer.enabled);
        Assert.NotNull(Game.Find("Passenger(Clone)"));
        Assert.Contains("CameraStopped", Game.Get<Animation>("CameraPoint").played);
        // Three more seconds end the pickup phase: the start marker is gone and a finish marker
        // stands 600 units past where the start was.
        Game.Do("wait 3");
        Assert.False(Controller.gettingPassenger);
        Assert.Null(Game.Find("MarkStart(Clone)"));
        var finish = Game.Find("MarkFinish(Clone)");
        Assert.Equal(start.transform.position.z + 600, finish.transform.position.z, 1);
        Assert.NotNull(Game.Find("TaxiMarkFinishSecondEmitter"));
        // In the second case the clone is renamed TaxiMarkFinish, so the drop-off has to work for
        // a marker carrying that name too.
        if (markerNamed) finish.name = "TaxiMarkFinish";

        // Times is set to 2 before arrival, and the drop-off then pays 2000 and raises the level
        // from 1 to 2.
        Controller.times = 2;
        float time = Controller.time;
        Game.Place(finish.transform.position.x, finish.transform.position.z - 1.5f);
        Game.Do("wait 0.1");
        Assert.Equal(2, Controller.level);
        Assert.False(TaxiMarkCreator.onDuty);
        Assert.Null(Game.Find("TaxiMarkFinishSecondEmitter"));
        Game.Do("wait 3.8");
        Assert.Equal(2000, Controller.money);
        Game.Do("wait 1");
        // The 30 added seconds arrive a second after the money, while the timer has kept counting
        // through the roughly five seconds waited (0.1 + 3.8 + 1).
        Assert.Equal(time + 30 - 5, Controller.time);
        // By now the finish marker has been destroyed, which Unity's bool conversion of the object
        // reports as false.
        Assert.False(finish);
    }

    /// <summary>
    /// The small-money message shows at once, but the pay only arrives after more than half a
    /// second: 0 at 0.5 s and 1020 by 1.1 s with times at 2. The second prefab adds 2000 after the
    /// same delay, for 3020.
    /// </summary>
    [Fact]
    public void MoneyPickupsPayAfterTheirDelays()
    {
        Game.IntoRun();
        Game.Do("wait 1");
        Controller.times = 2;
        PickupAhead(0);
        Game.Do("wait 0.5");
        Assert.NotNull(Game.Find("MessageMoneySmall(Clone)"));
        Assert.Equal(0, Controller.money);
        Game.Do("wait 0.6");
        Assert.Equal(1020, Controller.money);
        PickupAhead(1);
        Game.Do("wait 0.5");
        Assert.Equal(1020, Controller.money);
        Game.Do("wait 0.6");
        Assert.Equal(3020, Controller.money);
    }

    /// <summary>
    /// One second in, the timer reads 58. The time pickup plays its Times sound at once but adds
    /// its seconds later, so a further second gives 58 − 1 + 30 = 87.
    /// </summary>
    [Fact]
    public void TheTimerCountsDownAndATimePickupAddsThirtySeconds()
    {
        Game.IntoRun();
        Game.Do("wait 1");
        Assert.Equal(58, Controller.time);
        PickupAhead(2);
        Game.Do("wait 0.5");
        Assert.Equal(58, Controller.time);
        Assert.Contains("Times", Game.Find("Player").audio.played);
        Game.Do("wait 1");
        Assert.Equal(87, Controller.time);
    }

    /// <summary>
    /// MagnetCount reads 10 at pickup and 5 five seconds later. A little over ten seconds after
    /// pickup the magnet flag is cleared and the MagnetGUI clone is removed.
    /// </summary>
    [Fact]
    public void AMagnetPickupShowsTheTenSecondCountdownWhichEndsTheMagnet()
    {
        Game.IntoRun();
        Game.Do("wait 1");
        PickupAhead(3);
        Game.Do("wait 0.5");
        Assert.True(Controller.magnet);
        Assert.Equal("10", Game.Text("MagnetCount"));
        Game.Do("wait 5");
        Assert.Equal("5", Game.Text("MagnetCount"));
        Game.Do("wait 5.1");
        Assert.False(Controller.magnet);
        Assert.Null(Game.Find("MagnetGUI(Clone)"));
    }
}
