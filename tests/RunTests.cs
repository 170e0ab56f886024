/*
 * Checks the driving scene: the state a run starts from, speed caps, crashing, steering, turbo,
 * the camera rig, road streaming, traffic, speed rounds and the HUD. Each test enters a run
 * through Game.IntoRun, or through the same menu taps with a car and colour chosen, then steps
 * simulated time or sets statics and positions directly. Speed is the squared magnitude of the
 * Player rigidbody's velocity, and that is the quantity compared with the caps and with
 * Controller.speed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
    static float Speed => Game.Find("Player").rigidbody.velocity.sqrMagnitude;

    /// <summary>
    /// Stale values written into the statics before the run loads must all be reset once GamePlay
    /// opens: money 0, round and multiplier 1, every flag false and the caps at 100 and 120. There
    /// must also be exactly one Player, with a body using the Car02 material and the Texture01
    /// picked earlier.
    /// </summary>
    [Fact]
    public void ARunStartsCleanWithTheSelectedCarAndColour()
    {
        Game.Boot();
        Game.Do("wait 3.1", "tap Play", "tap Item01", "tap SquareP2", "tap Play");
        Controller.money = 999; Controller.distance = 50; Controller.crashed = true; Controller.x = 5;
        Controller.times = 3; Controller.magnet = true; Controller.isPaused = true;
        GamePlayController.scoreTable = true; TaxiMarkCreator.onDuty = true;
        Game.Do("wait 3.05");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Equal((0, 1, 1, false, false, false, false, false), (Controller.money, Controller.x, Controller.times,
            Controller.crashed, Controller.magnet, Controller.isPaused, GamePlayController.scoreTable, TaxiMarkCreator.onDuty));
        Assert.Equal((100f, 120f), (Controller.maxSpeedNoTurbo, Controller.maxSpeedWithTurbo));
        Assert.Single(Host.Scene, o => o.name == "Player");
        var body = Game.Get<Renderer>("PlayerCar");
        Assert.Equal(("Car02", "Texture01"), (body.material.name, body.material.mainTexture.name));
    }

    /// <summary>
    /// Each frame turns the wheel visual's up vector by a small angle, a dot product of 0.990 to
    /// 0.996. Without the pedal, speed settles near the 100 cap and equals Controller.speed;
    /// holding the pedal for 1.5 seconds lifts it near 120. Full brake torque on all four wheels
    /// stalls the car, with no crash at 0.6 seconds and a crash by 1.2. A later Crash message adds
    /// neither a second score table nor a second crash sound.
    /// </summary>
    [Fact]
    public void TheCarHoldsEachCapAndStallingCrashesItOnceWithOneScoreTable()
    {
        Game.IntoRun();
        Game.Do("wait 2");
        var wheelsVisual = Game.Find("WheelsVisual").transform;
        Vector3 up = wheelsVisual.up;
        Host.Step();
        Assert.InRange(Vector3.Dot(up, wheelsVisual.up), 0.990f, 0.996f);
        Assert.InRange(Speed, 90, 110);
        Assert.Equal(Speed, Controller.speed);
        Game.Do("hold Pedal 1.5");
        Assert.InRange(Speed, 110, 130);

        var car = Game.Find("Player");
        var player = car.GetComponent<Player>();
        var handle = car.GetComponent<PlayerHandle>();
        foreach (var wheel in new[] { player.rearWheel1, player.rearWheel2,
            handle.frontWheel.GetComponent<WheelCollider>(), handle.frontWheel1.GetComponent<WheelCollider>() })
            wheel.brakeTorque = 100000;
        Game.Do("wait 0.6");
        Assert.False(Controller.crashed);
        Game.Do("wait 0.6");
        Assert.True(Controller.crashed);
        car.SendMessage("Crash");
        Game.Do("wait 2");
        Assert.Single(Host.Scene, o => o.name == "ScoreTable(Clone)");
        Assert.Single(car.audio.played, c => c == "Crash");
        Assert.Contains("Crash", Game.Get<Animation>("PlayerObject").played);
    }

    /// <summary>
    /// A tilt of 0.5 held for a second turns the front wheel and leans PlayerObject to between 320
    /// and 335 degrees, which is −40 to −25. It also moves the car more than half a unit toward
    /// negative x.
    /// </summary>
    [Fact]
    public void TiltTurnsTheFrontWheelsAndChangesLane()
    {
        Game.IntoRun();
        Game.Do("wait 1");
        float x = Game.Find("Player").transform.position.x;
        Game.Do("tilt 0.5", "wait 1");
        float turn = Game.Get<PlayerHandle>("Player").frontWheel.transform.eulerAngles.y;
        Assert.InRange(turn, 320, 335);
        Assert.InRange(Game.Find("PlayerObject").transform.localRotation.eulerAngles.z, 320, 335);
        Assert.True(Game.Find("Player").transform.position.x < x - 0.5f);
    }

    /// <summary>
    /// Holding the mouse on the Pedal's screen point for a second turns turbo on, raises the pitch
    /// above 1.2, shows the Turbo renderer and banks about 20 in turboMoney. After release, turbo
    /// is off within 0.3 seconds but money stays 0. About 0.2 seconds later the whole-number part
    /// of the bank moves into money and the bank is emptied.
    /// </summary>
    [Fact]
    public void HoldingThePedalTurnsTurboOnRaisesThePitchAndBanksTurboMoney()
    {
        Game.IntoRun();
        Game.Do("wait 1");
        var pedal = Session.Point("Pedal");
        Host.SetMouse(true, pedal.x, pedal.y);
        Host.Run(1);
        Assert.True(Controller.turbo);
        Assert.True(Game.Find("Player").audio.pitch > 1.2f);
        Assert.True(Game.Find("Turbo").renderer.enabled);
        float banked = Controller.turboMoney;
        Assert.InRange(banked, 19.9f, 20.1f);
        Host.SetMouse(false, pedal.x, pedal.y);
        Host.Run(0.3f);
        Assert.False(Controller.turbo);
        Assert.Equal(0, Controller.money);
        Game.Do("wait 0.2");
        Assert.Equal((int)banked, Controller.money);
        Assert.Equal(0, Controller.turboMoney);
    }

    /// <summary>
    /// The rig is parented to PlayerCar and keeps its z offset. One second of pedal moves
    /// CameraPoint back to z −0.34, and a further second returns it to 0. The main camera sits 10
    /// units behind the rig and 4.5 to 5 above it. Rolling the Player by −10 degrees leaves
    /// PassengerSeat's up vector aligned with the car's to four decimals.
    /// </summary>
    [Fact]
    public void TheCameraRigAndPassengerSeatRideTheCarAndTheCameraPointSlidesBackUnderTurboAndReturns()
    {
        Game.IntoRun();
        var rig = Game.Find("CameraRig").transform;
        var car = Game.Find("PlayerCar").transform;
        Assert.Same(car, rig.parent);
        float offset = rig.position.z - car.position.z;
        var point = Game.Find("CameraPoint").transform;
        Game.Do("hold Pedal 1");
        Assert.Equal(-0.34f, point.localPosition.z, 2);
        Game.Do("wait 1");
        Assert.Equal(0, point.localPosition.z, 2);
        Assert.Equal(offset, rig.position.z - car.position.z, 3);
        var camera = Game.Find("MainCamera").transform.position;
        Assert.Equal(rig.position.z - 10, camera.z, 3);
        Assert.InRange(camera.y - rig.position.y, 4.5f, 5);
        var player = Game.Find("Player").transform;
        player.rotation = Quaternion.Euler(0, 0, -10);
        Game.Do("wait 0.1");
        Assert.Equal(1, Vector3.Dot(player.up, Game.Find("PassengerSeat").transform.up), 4);
    }

    /// <summary>
    /// At z 19.5 a CityB clone appears near z 90. At z 60.5 a SegmentB appears at 122 and CityA is
    /// removed. At z 121, SegmentA is gone 1.5 seconds later while SegmentB stays.
    /// </summary>
    [Fact]
    public void TheRoadStreamsAheadAndWhatIsLeftBehindGoes()
    {
        Game.IntoRun();
        Game.Do("wait 1.5");
        Game.Place(-0.7f, 19.5f);
        Game.Do("wait 0.1");
        var city = Game.Find("CityB(Clone)");
        Assert.InRange(city.transform.position.z, 89, 91);
        Game.Place(-0.7f, 60.5f);
        Game.Do("wait 0.1");
        Assert.Equal(122, Game.Find("SegmentB(Clone)").transform.position.z);
        Assert.Null(Game.Find("CityA(Clone)"));
        Game.Place(-0.7f, 121);
        Game.Do("wait 1.5");
        Assert.Null(Game.Find("SegmentA(Clone)"));
        Assert.NotNull(Game.Find("SegmentB(Clone)"));
    }

    /// <summary>
    /// After 2.5 seconds both a road block and a vehicle exist. A crossing vehicle placed at x 0,
    /// 20 units ahead, is still above x −3 half a second later and causes no crash. Setting the car
    /// 1.5 units short of the block then crashes it within 0.1 seconds.
    /// </summary>
    [Fact]
    public void TrafficAndRoadBlocksSpawnCrossingVehiclesCrossAndACrashTriggerCrashes()
    {
        Game.IntoRun();
        Game.Do("wait 2.5");
        var block = Game.Find("RoadBlock(Clone)");
        Assert.NotNull(block);
        Assert.NotNull(Game.Find("Vehicle(Clone)"));
        var crossing = (GameObject)Object.Instantiate(Game.Get<VehicleCrossingEmitter>("VehicleCrossingEmitter").vehicles[0]);
        crossing.transform.position = new Vector3(0, 0, Game.Find("Player").transform.position.z + 20);
        Game.Do("wait 0.5");
        Assert.True(crossing.transform.position.x > -3);
        Assert.False(Controller.crashed);
        Game.Place(block.transform.position.x, block.transform.position.z - 1.5f);
        Game.Do("wait 0.1");
        Assert.True(Controller.crashed);
    }

    /// <summary>
    /// Ten seconds into the run the round becomes 2, the caps rise from 100/120 to 180/220, the
    /// block interval drops to 0.95 and SpeedXShowFont reads SPEED X2.
    /// </summary>
    [Fact]
    public void EveryTenSecondsTheSpeedRoundRaisesBothCapsAndShortensTheBlockInterval()
    {
        Game.IntoRun();
        Game.Do("wait 10");
        Assert.Equal(2, Controller.x);
        Assert.Equal((180f, 220f), (Controller.maxSpeedNoTurbo, Controller.maxSpeedWithTurbo));
        Assert.Equal(0.95f, Game.Get<RoadBlocksCreator>("RoadBlocksCreator").intervalA);
        Assert.Equal("SPEED X2", Game.Text("SpeedXShowFont"));
    }

    /// <summary>
    /// The Distance text is the distance rounded to whole metres plus m, between 30 and 60 after
    /// two seconds. The Money text picks up a changed Controller.money within 0.05 seconds, and
    /// TimeController reads 57.
    /// </summary>
    [Fact]
    public void TheHudFollowsTheRun()
    {
        Game.IntoRun();
        Game.Do("wait 2");
        Controller.money = 1234;
        Game.Do("wait 0.05");
        Assert.Equal(Controller.distance.ToString("F0") + "m", Game.Text("Distance"));
        Assert.InRange(Controller.distance, 30, 60);
        Assert.Equal("$ 1234", Game.Text("Money"));
        Assert.Equal("57", Game.Text("TimeController"));
    }
}
