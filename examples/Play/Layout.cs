// The host's part of the game, standing in for the engine's scene files: it lays out the objects and
// prefabs that the scripts of src/ expect, found by name, tag and field, with blank placeholder art,
// and registers a builder for each scene by name.
using UnityEngine;

public static class Layout
{
    /// <summary>
    /// Host.Load indexes its table by the exact name, so loading a scene under a name not
    /// registered here throws KeyNotFoundException; registering a name again replaces the earlier
    /// builder.
    /// </summary>
    public static void Register()
    {
        Host.Register("Boot", Boot);
        Host.Register("MenuMain", MenuMain);
        Host.Register("MenuColorSelection", MenuColorSelection);
        Host.Register("GamePlay", GamePlay);
    }

    // ---- helpers ----

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        // The parent is attached before the position is set, so x, y and z are local to the
        // parent, and for a root object they are its world position.
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Host.Prefab flags the object so that it is never found, started or updated itself; it only
    /// serves as a template for copies and as a target for the fields that point at it.
    /// </summary>
    static GameObject Prefab(string name) => Host.Prefab(new GameObject(name));

    static T Add<T>(GameObject go) where T : Component, new() => go.AddComponent<T>();

    /// <summary>A tapped on-screen control: a GUITexture at a viewport position, sized in pixels.</summary>
    static GameObject Button(string name, float vx, float vy, float width = 90, float height = 90, GameObject parent = null)
    {
        // For these controls Make's x and y are viewport fractions from 0 to 1, because screenRect
        // multiplies the object's position by the screen size.
        var go = Make(name, parent, vx, vy);
        var t = Add<GUITexture>(go);
        t.texture = new Texture(name);
        // The inset is centred on that point: a 90 by 90 control gets a rect from -45 to +45 on
        // each axis. So a control at 0.85, 0.1 is hit-tested in a square centred at 85% of the
        // screen width and 10% of its height, and Session.Point taps that centre.
        t.pixelInset = new Rect(-width / 2, -height / 2, width, height);
        return go;
    }

    static GameObject Text(string name, GameObject parent = null, float vx = 0.5f, float vy = 0.5f)
    {
        var go = Make(name, parent, vx, vy);
        Add<GUIText>(go);
        return go;
    }

    static AudioSource Sound(GameObject go, string clip)
    {
        // The clip is only attached and not played; callers that need sound at once call Play on
        // the result, as Boot and PlayerCar do.
        var a = Add<AudioSource>(go);
        a.clip = new AudioClip(clip);
        return a;
    }

    static Animation Anim(GameObject go, string clip)
    {
        var a = Add<Animation>(go);
        a.clip = new AnimationClip(clip);
        return a;
    }

    static Collider Box(GameObject go, float sx, float sy, float sz, bool trigger)
    {
        // A plain box whose size is its full extent on each axis around the object's position; the
        // Host's overlap test reads these numbers, so they decide when triggers fire.
        var c = Add<Collider>(go);
        c.size = new Vector3(sx, sy, sz);
        c.isTrigger = trigger;
        return c;
    }

    static WheelCollider Wheel(string name, GameObject car, float x, float z) =>
        Add<WheelCollider>(Make(name, car, x, 0, z));

    static T Trigger<T>(string name, GameObject parent, float x = 0, float y = 0, float z = 0, float sx = 1, float sy = 1, float sz = 1)
        where T : Component, new()
    {
        // The script goes on the same child as the trigger box because Host delivers
        // OnTriggerEnter, Stay and Exit only to scripts on the colliding objects. The child has no
        // rigidbody, so it counts as part of the nearest body above it and is never tested against
        // that body's own colliders.
        var go = Make(name, parent, x, y, z);
        Box(go, sx, sy, sz, true);
        return Add<T>(go);
    }

    /// <summary>Gives a car painter its four colour textures, Texture01 to Texture04.</summary>
    static void Paint(Component painter)
    {
        // The fields are looked up by public name, so a painter type that lacks any of Texture01
        // to Texture04 makes GetField return null and the SetValue call throw
        // NullReferenceException.
        for (int i = 1; i <= 4; i++)
            painter.GetType().GetField("Texture0" + i).SetValue(painter, new Texture("Texture0" + i));
    }

    // ---- scenes ----

    /// <summary>The boot scene: the Controller with the music playing.</summary>
    static void Boot()
    {
        var controller = Make("Controller");
        Add<Controller>(controller);
        // The music starts while the scene is being built, before any script's Start, which Host
        // only calls during the next Step.
        Sound(controller, "Music").Play();
    }

    static void MenuMain()
    {
        // This Play button has no GUITexture; its script draws it from positionX, positionY, sizeX
        // and sizeY in pixels counted from the top left. Session.Point reads the same fields, so a
        // tap lands at (140 + 200/2, Screen.height - 300 - 100/2) = (240, Screen.height - 350).
        var play = Make("ButtonPlay");
        var p = Add<MainMenuButtonPlay>(play);
        p.btnTexture = new Texture("Play");
        p.mainSkin = new GUISkin("MainSkin");
        p.positionX = 140; p.positionY = 300; p.sizeX = 200; p.sizeY = 100;
        Sound(play, "Click");
        Add<ButtonExit>(Button("ButtonExit", 0.85f, 0.1f));
        Add<ButtonMusic>(Button("ButtonMusic", 0.15f, 0.1f)).music = new AudioClip("Music");
        // ButtonMusic and ButtonMusicNo share one spot, and both are enabled as built; nothing
        // here chooses between them.
        Add<ButtonMusicNo>(Button("ButtonMusicNo", 0.15f, 0.1f));
        Add<ButtonVolumeController>(Make("VolumeController"));
        // global:: selects the Camera type declared in the global namespace rather than
        // UnityEngine's.
        Add<global::Camera>(Make("MenuBackground"));
    }

    static GameObject LoadingScreen()
    {
        // Both MenuColorSelection and GamePlay call this, so each scene gets its own loading
        // prefab; its three texts are children stacked at 0.6, 0.5 and 0.4 of the screen height.
        var loading = Prefab("BackGroundLoading");
        Add<GUITexture>(loading).texture = new Texture("Loading");
        Add<LoadingLevel>(Text("LoadingLevel", loading, 0.5f, 0.6f));
        Add<LoadingObjective>(Text("LoadingObjective", loading, 0.5f, 0.5f));
        Add<LoadingSpeed>(Text("LoadingSpeed", loading, 0.5f, 0.4f));
        return loading;
    }

    static void MenuColorSelection()
    {
        // The unlock message is a prefab whose two buttons are its children, so as built they
        // exist only inside the template and not in the live scene.
        var message = Prefab("ButtonUnlockMessage");
        Add<GUITexture>(message).texture = new Texture("UnlockMessage");
        Add<ButtonUnlock>(Button("ButtonUnlock", 0.3f, 0.8f, 120, 60, message));
        Add<ButtonNoThanks>(Button("ButtonNoThanks", 0.7f, 0.8f, 120, 60, message));

        Add<Item01>(Button("Item01", 0.15f, 0.55f));
        // Item01 gets no message; only items 2 to 4 are wired to it.
        Add<Item02>(Button("Item02", 0.38f, 0.55f)).ButtonUnlockMessage = message;
        Add<Item03>(Button("Item03", 0.62f, 0.55f)).ButtonUnlockMessage = message;
        Add<Item04>(Button("Item04", 0.85f, 0.55f)).ButtonUnlockMessage = message;
        for (int item = 2; item <= 4; item++)
            Add<ItemLocked>(Button("Item0" + item + "Locked", new[] { 0.38f, 0.62f, 0.85f }[item - 2], 0.55f)).item = item;

        // The two preview cars are live objects at z 5, three units apart in x.
        var car1 = Make("PlayerCar01", null, 0, 0, 5);
        var car2 = Make("PlayerCar02", null, 3, 0, 5);
        foreach (var car in new[] { car1, car2 })
        {
            Add<Renderer>(car);
            Paint(Add<PlayerCarColorUpdate>(car));
        }
        var target = Make("CameraTarget");
        var aim = Add<CameraTarget>(target);
        aim.player01 = car1;
        aim.player02 = car2;
        Add<CameraMenuSelect>(Make("MenuCamera", null, 0.4f, 1, 0)).target = target;

        // The selector sits on SquareP1's spot and is 110 pixels square against the squares' 90,
        // so as built it frames the first square.
        Add<MenuSelectSelector>(Button("Selector", 0.24f, 0.35f, 110, 110));
        var square1 = Button("SquareP1", 0.24f, 0.35f);
        Add<MenuSelectSelectorSquareP1>(square1);
        Sound(square1, "Click");
        var square2 = Button("SquareP2", 0.72f, 0.35f);
        Add<MenuSelectSelectorSquareP2>(square2);
        Sound(square2, "Click");

        var play = Make("ButtonPlay");
        var p = Add<MenuColorSelectionButtonPlay>(play);
        p.btnTexture = new Texture("Play");
        p.mainSkin = new GUISkin("MainSkin");
        // These are the same drawn-button fields as in the main menu, but 350 pixels lower, so
        // Session.Point taps (240, Screen.height - 700).
        p.positionX = 140; p.positionY = 650; p.sizeX = 200; p.sizeY = 100;
        p.backGroundLoading = LoadingScreen();
        Sound(play, "Click");
    }

    // ---- gameplay prefabs ----

    /// <summary>A driven car: a rigidbody with four wheel colliders, front left, front right, rear
    /// left, rear right.</summary>
    static WheelCollider[] Vehicle(GameObject root)
    {
        // The wheel order is a contract with the callers: index 0 is front left (x -0.5), 1 front
        // right (x +0.5), 2 and 3 rear left and rear right. Player, PlayerHandle, the speed
        // controllers and the anti-roll bar pick wheels by these indexes, and the solid box is 2
        // long in z, the axis the front wheels lie along.
        Add<Rigidbody>(root);
        Box(root, 1, 1, 2, false);
        return new[] { Wheel("FrontWheel", root, -0.5f, 0.7f), Wheel("FrontWheel1", root, 0.5f, 0.7f),
            Wheel("RearWheel1", root, -0.5f, -0.7f), Wheel("RearWheel2", root, 0.5f, -0.7f) };
    }

    static GameObject Message(string name, string text)
    {
        var m = Prefab(name);
        Add<GUIText>(m).text = text;
        // The position is set on the root itself, so with no parent the message sits at viewport
        // (0.5, 0.7).
        m.transform.position = new Vector3(0.5f, 0.7f, 0);
        return m;
    }

    static GameObject PlayerCar(string name, GameObject scoreTable, GameObject magnetGUI)
    {
        // All four cars share this layout and differ only by name, which also names the shell's
        // material. The hierarchy runs car, then PlayerObject with Idle, then the PlayerCar shell,
        // under which hang the turbo flame, the wheel visuals and the steering wheel.
        var car = Prefab(name);
        car.tag = "Player";
        car.transform.position = new Vector3(-0.7f, 0, 0);
        var wheels = Vehicle(car);
        Sound(car, "Engine").Play();
        var body = Make("PlayerObject", car);
        Anim(body, "Idle");
        var shell = Make("PlayerCar", body);
        Add<Renderer>(shell).material = new Material(name);
        Paint(Add<PlayerCarColorUpdateGamePlay>(shell));
        Anim(shell, "DoorOpen");
        var flame = Make("Turbo", shell, 0, 0, -1);
        Add<Renderer>(flame);
        Add<Turbo>(flame);
        Add<RotateWheels>(Make("WheelsVisual", shell));
        var cameraPoint = Make("CameraPoint", car, 0, 1.5f, 0);
        var cam = Add<CameraPoint>(cameraPoint);
        Anim(cameraPoint, "CameraCrash");
        cam.turbo = new AnimationClip("CameraTurbo");
        cam.turboFinished = new AnimationClip("CameraTurboFinished");
        cam.stopped = new AnimationClip("CameraStopped");
        cam.crashed = new AnimationClip("CameraCrashed");
        var seats = Add<PassengerCreator01>(Make("PassengerCreator01", car, 1, 0, 0));
        // Passenger and PassengerOut are separate prefabs, not children of the car, so every copy
        // of the car refers to the same two templates.
        var passenger = Prefab("Passenger");
        Add<Passenger>(passenger);
        Add<VehicleTest>(passenger);
        seats.passengers = new[] { passenger };
        seats.passenger01Out = Prefab("PassengerOut");

        // When Instantiate copies a car, references into its own hierarchy (the rear wheels, the
        // front wheel objects) move to the copy's parts. scoreTable, magnetGUI, moneyEffect and
        // the message prefabs lie outside it, so all four cars share them.
        var player = Add<Player>(car);
        player.rearWheel1 = wheels[2];
        player.rearWheel2 = wheels[3];
        player.crash = new AudioClip("Crash");
        player.moneyAdd01 = new AudioClip("MoneyAdd01");
        player.moneyAdd02 = new AudioClip("MoneyAdd02");
        player.moneyAdd03 = new AudioClip("MoneyAdd03");
        player.moneyAdd04 = new AudioClip("MoneyAdd04");
        player.timesSound = new AudioClip("Times");
        player.crashAnimation = new AnimationClip("Crash");
        player.scoreTable = scoreTable;
        player.magnetGUI = magnetGUI;
        var effect = Prefab("MoneyEffect");
        // The money effect has its own rigidbody and a solid box, so it moves apart from the car
        // and can meet triggers.
        Add<Rigidbody>(effect);
        Box(effect, 0.2f, 0.2f, 0.2f, false);
        Add<DestroyCollider>(effect);
        Add<DestroyAfterSeconds>(effect);
        Add<Star>(Make("Star", effect));
        player.moneyEffect = effect;
        Add<MessageMoneySmall>(player.MessageMoneySmall = Message("MessageMoneySmall", "+$ 500"));
        Add<MessageMoneyMedium>(player.MessageMoneyMedium = Message("MessageMoneyMedium", "+$ 1000"));
        Add<MessageMoneyBig>(player.MessageMoneyBig = Message("MessageMoneyBig", "+$ 1000"));
        Add<MessageTime30>(player.timesEffect = Message("MessageTime30", "+30 s"));

        var handle = Add<PlayerHandle>(car);
        handle.frontWheel = wheels[0].gameObject;
        handle.frontWheel1 = wheels[1].gameObject;
        // frontWheel2 takes the SteeringWheel object under the shell, not a wheel collider.
        handle.frontWheel2 = Make("SteeringWheel", shell);
        Add<PassengersController>(car);
        Add<LockAngles>(car);
        var bar = Add<Antiroll_Bar>(car);
        // The anti-roll bar works on the same rear pair that Player holds.
        bar.WheelL = player.rearWheel1;
        bar.WheelR = player.rearWheel2;
        return car;
    }

    static GameObject ScoreTable(GameObject loading)
    {
        // There is one table for all four cars; its Next and Restart buttons point at the loading
        // prefab that GamePlay passes in.
        var table = Prefab("ScoreTable");
        Add<GUITexture>(table).texture = new Texture("ScoreTable");
        Add<GUIText>(table);
        Add<ScoreTableRecord>(table);
        table.transform.position = new Vector3(0.5f, 0.5f, 0);
        Add<ScoreTableScore>(Text("Score", table, 0.5f, 0.7f));
        Add<ScoreTableDistance>(Text("DistanceScore", table, 0.5f, 0.65f));
        Add<ScoreTableTotalMoney>(Text("TotalMoney", table, 0.5f, 0.55f));
        var home = Button("ButtonHome", 0.2f, 0.3f, 100, 80, table);
        Add<ScoreTableButtonHome>(home);
        var next = Button("ButtonNextLevel", 0.5f, 0.3f, 100, 80, table);
        Add<ScoreTableButtonNextLevel>(next).backGroundLoading = loading;
        var restart = Button("ButtonRestart", 0.8f, 0.3f, 100, 80, table);
        var r = Add<ScoreTableButtonRestart>(restart);
        r.BackGroundLoading = loading;
        r.ShowAds = Prefab("ShowAds");
        Add<ShowAds>(r.ShowAds);
        foreach (var b in new[] { home, next, restart }) Sound(b, "Click");
        return table;
    }

    static GameObject MagnetHud()
    {
        var hud = Prefab("MagnetGUI");
        Add<MagnetGUI>(hud).mainSkin = new GUIStyle();
        Add<MagnetController>(Text("MagnetCount", hud, 0.1f, 0.8f));
        return hud;
    }

    /// <summary>Traffic: tagged Vehicle, it crashes the player and steers away from the side blocks.</summary>
    static GameObject Traffic()
    {
        var v = Prefab("Vehicle");
        v.tag = "Vehicle";
        var wheels = Vehicle(v);
        var speed = Add<VehicleSpeedController>(v);
        // The front wheels feed the speed controller as FR = wheels[1] (x +0.5) and FL = wheels[0]
        // (x -0.5).
        speed.FRWheel = wheels[1];
        speed.FLWheel = wheels[0];
        Add<DestroyAfterSurpassVehicles>(v);
        // The crash box is 2.2 long against the body's 2, so it reaches a little past both ends.
        // It shares the vehicle's rigidbody, so it is never tested against the vehicle's own box.
        Trigger<CollisionDetector>("Crash", v, sz: 2.2f);
        // The front detector sits 1.5 ahead and the side detectors at x ±0.8. Because they hang
        // under a rigidbody, they can report the side blocks, which are solid and carry no body.
        Trigger<FrontDetector>("FrontDetector", v, z: 1.5f);
        Trigger<LeftDetector>("LeftDetector", v, x: -0.8f);
        Trigger<RightDetector>("RightDetector", v, x: 0.8f);
        Add<Siren>(v);
        Sound(v, "Siren");
        return v;
    }

    static GameObject CrossingTraffic()
    {
        // The crossing vehicle has no rigidbody, so its trigger fires only against objects that
        // have one. Its box is wide in x (2 by 1 by 1), and the crash trigger is stretched to 2.2
        // in x to match.
        var v = Prefab("CrossingVehicle");
        v.tag = "Vehicle";
        Box(v, 2, 1, 1, false);
        var c = Add<VehicleCrossing>(v);
        c.startPosition = -3;
        Add<DestroyAfterSurpassVehicles>(v);
        Trigger<CollisionDetector>("Crash", v, sx: 2.2f);
        return v;
    }

    /// <summary>A road block: a slow car in the player's lane, with crash triggers around it.</summary>
    static GameObject RoadBlock()
    {
        var b = Prefab("RoadBlock");
        b.tag = "RoadBlock";
        // Layer 9 is shared with pickups and the Emitter car; the trigger test skips pairs of
        // layers set apart through Physics.IgnoreLayerCollision.
        b.layer = 9;
        var wheels = Vehicle(b);
        var speed = Add<RoadBlocksCreatorSpeedController>(b);
        speed.FrontWheel = wheels[0];
        speed.BackWheel = wheels[2];
        Add<DestroyAfterSurpass>(b);
        Trigger<CollisionDetector>("Crash", b, sz: 2.2f);
        // The extra triggers lie below (y -0.2), above (y 1.5) and above and ahead (y 1.5, z 1).
        Trigger<CollisionDown>("CollisionDown", b, y: -0.2f, sz: 2.2f);
        Trigger<CollisionUp>("CollisionUp", b, y: 1.5f);
        Trigger<CollisionUpDown>("CollisionUpDown", b, y: 1.5f, z: 1);
        return b;
    }

    static GameObject Pickup<T>(string name) where T : Component, new()
    {
        var p = Prefab(name);
        p.layer = 9;
        Add<DestroyAfterSurpass>(p);
        // Make does not pass the parent's layer on, so the trigger child is set to layer 9 too;
        // otherwise it would keep its own default layer.
        Trigger<T>("Pickup", p).gameObject.layer = 9;
        return p;
    }

    static GameObject City(string name)
    {
        var city = Prefab(name);
        Add<DestroyAfterSurpass>(city);
        // The parts are spaced 10 apart along z, from 0 to 40.
        Add<BackGroundCity>(Make("Skyline", city, 0, 0, 0));
        var building = Make("Building", city, 0, 0, 10);
        Add<FlipObject>(building);
        Add<CenterObjectSides>(building);
        Add<CenterObject>(Make("Lamp", city, 0, 0, 20));
        Add<Tunnel>(Make("Tunnel", city, 0, 0, 30));
        var cone = Add<Center3Lanes>(Make("Cone", city, 0, 0, 40));
        cone.position01 = -3.4f;
        cone.position02 = 3.4f;
        return city;
    }

    /// <summary>A road segment, 122 long, with its traffic creators and its level creator and destructor.</summary>
    static LevelCreator Segment(string name, GameObject traffic, GameObject crossing)
    {
        // Segment returns the LevelCreator component, not the segment root; callers reach the root
        // through transform.parent.
        var s = Prefab(name);
        // The creators sit along the segment: A at z 50, the vehicle emitter at 70, B at 90 turned
        // 180 degrees about y, and the crossing emitter at 110. All three traffic creators share
        // the one Traffic prefab.
        var a = Add<RoadBlockCreatorA>(Make("RoadBlockCreatorA", s, -2.1f, 0, 50));
        a.vehicles = new[] { traffic };
        var b = Make("RoadBlockCreatorB", s, 0.7f, 0, 90);
        b.transform.eulerAngles = new Vector3(0, 180, 0);
        Add<RoadBlockCreatorB>(b).vehicles = new[] { traffic };
        Add<VehicleEmitter>(Make("VehicleEmitter", s, -2.1f, 0, 70)).vehicles = new[] { traffic };
        Add<VehicleCrossingEmitter>(Make("VehicleCrossingEmitter", s, 0, 0, 110)).vehicles = new[] { crossing };
        var lanes = Add<Center2Lanes>(Make("Sign", s, 0, 0, 60));
        lanes.position01 = -2.4f;
        lanes.position02 = 2.4f;
        Add<DestroyAfterSurpass>(lanes.gameObject);
        // The creator trigger at z 61 is 8 wide and 4 tall, spanning the road; the destructor sits
        // at z 122, the segment's end.
        var creator = Trigger<LevelCreator>("LevelCreator", s, z: 61, sx: 8, sy: 4);
        creator.Ydistance = 0;
        Trigger<LevelDestructor>("LevelDestructor", s, z: 122, sx: 8, sy: 4);
        return creator;
    }

    static GameObject TaxiMarks()
    {
        var finish = Prefab("MarkFinish");
        Box(finish, 3, 2, 2, true);
        Sound(finish, "DropOff");
        Add<Renderer>(Make("TaxiMarkFinish", finish));
        var second = Prefab("MarkFinishSecond");
        Box(second, 3, 2, 2, true);
        Add<TaxiMarkFinishSecondEmitter>(second).taxiMarkFinish = finish;
        // Finish and its second emitter are two prefabs that point at each other. Since neither
        // lies inside the other's hierarchy, a copy of either still points at the other template.
        Add<TaxiMarkFinish>(finish).taxiMarkFinishSecondEmitter = second;

        var start = Prefab("MarkStart");
        Box(start, 3, 2, 2, true);
        Sound(start, "PickUp");
        Add<Renderer>(Make("TaxiMarkStart", start));
        Trigger<ObjectsDestroyer>("ObjectsDestroyer", start, sx: 3, sz: 4);
        var mark = Add<TaxiMarkStart>(start);
        mark.taxiMarkFinish = finish;
        mark.messageTakeThePackage = Message("MessageTakeThePassenger", "TAKE THE PASSENGER");
        Add<DestroyAfterSeconds>(mark.messageTakeThePackage);
        return start;
    }

    static void GamePlay()
    {
        // The shared parts are made first so each car can be given them: one loading screen, one
        // score table and one magnet HUD for all four cars.
        var loading = LoadingScreen();
        var scoreTable = ScoreTable(loading);
        var magnet = MagnetHud();
        var emitter = Add<PlayerEmitter>(Make("PlayerEmitter"));
        emitter.player01 = PlayerCar("Car01", scoreTable, magnet);
        emitter.player02 = PlayerCar("Car02", scoreTable, magnet);
        emitter.player03 = PlayerCar("Car03", scoreTable, magnet);
        emitter.player04 = PlayerCar("Car04", scoreTable, magnet);

        Add<GamePlayController>(Make("GamePlayController"));
        Add<IgnoreCollision>(Make("IgnoreCollision"));
        var rig = Make("CameraRig");
        Add<GetParent>(rig);
        Add<CameraPointHolder>(rig);
        Add<SmoothFollow>(Make("MainCamera", rig)).target = rig.transform;
        Add<PassengerSeat>(Make("PassengerSeat"));

        // The HUD texts run along the top at 95% of the height: left, centre and right.
        Add<DistanceController>(Text("Distance", null, 0.2f, 0.95f));
        Add<MoneyController>(Text("Money", null, 0.5f, 0.95f));
        Add<TimerController>(Text("TimeController", null, 0.8f, 0.95f));
        Add<Timer>(Make("Timer"));
        Add<SpeedXController>(Make("SpeedXController"));
        Anim(Make("SpeedXShow"), "SpeedXShow");
        var font = Text("SpeedXShowFont", null, 0.5f, 0.85f);
        Add<SpeedXShowFont>(font);
        Anim(font, "SpeedXShowFont");
        var pause = Add<Pause>(Button("ButtonPause", 0.9f, 0.88f, 60, 60));
        pause.mainSkin = new GUISkin("MainSkin");
        pause.buttonMenuTexture = new Texture("Menu");
        pause.buttonContinueTexture = new Texture("Continue");
        pause.positionXMenu = 140; pause.positionYMenu = 300; pause.sizeXMenu = 200; pause.sizeYMenu = 80;
        // The drawn Menu button is tapped at (240, Screen.height - 340) and Continue at (240,
        // Screen.height - 460).
        pause.positionXContinue = 140; pause.positionYContinue = 420; pause.sizeXContinue = 200; pause.sizeYContinue = 80;
        pause.backGroundPause = Prefab("BackGroundPause");
        Add<GUITexture>(pause.backGroundPause).texture = new Texture("BackGroundPause");
        Add<PedalAccelerate>(Button("Pedal", 0.85f, 0.12f, 100, 140));
        // AccelerationScore is a bare text with no script.
        Text("AccelerationScore", null, 0.85f, 0.25f);
        var turboMoney = Text("TurboMoney", null, 0.5f, 0.2f);
        var numbers = Add<TurboMoneyNumbers>(turboMoney);
        numbers.idle = new AnimationClip("Idle");
        numbers.turbo = new AnimationClip("TurboAnim");
        var gui = Add<TurboMoneyGUI>(turboMoney);
        gui.tMoneyShow = new AnimationClip("TurboMoneyShow");
        gui.tMoneyHide = new AnimationClip("TurboMoneyHide");
        Anim(turboMoney, "TurboMoneyShow");
        Add<FPSshow>(Text("FPS", null, 0.05f, 0.05f));
        Add<VariableTester>(Text("VariableTester", null, 0.05f, 0.1f));
        Add<MessageLetsGo>(Text("MessageLetsGo", null, 0.5f, 0.6f)).guiText.text = "LET'S GO";

        foreach (float x in new[] { -4f, 4f })
        {
            // The side blocks at x ±4 are solid, untriggered and have no rigidbody, so they
            // register only against trigger boxes on bodies.
            var side = Make("SideBlock", null, x, 0, 0, "SideBlock");
            Box(side, 1, 2, 6, false);
            Add<SideBlock>(side);
        }

        // The Emitter is a driven car 15 ahead of the origin, and the three creators are its
        // children, so they ride along with it.
        var car = Make("Emitter", null, 0, 0, 15);
        car.layer = 9;
        var wheels = Vehicle(car);
        var speed = Add<EmitterSpeedController>(car);
        speed.FrontWheel = wheels[0];
        speed.BackWheel = wheels[2];
        speed.distanceFromPlayer = 40;
        var blocks = Add<RoadBlocksCreator>(Make("RoadBlocksCreator", car));
        blocks.roadBlocks = new[] { RoadBlock() };
        // The lane centres are 1.4 apart: -2.1, -0.7, 0.7 and 2.1; road blocks use the first
        // three.
        blocks.position01 = -2.1f; blocks.position02 = -0.7f; blocks.position03 = 0.7f;
        var objects = Add<ObjectsCreator>(Make("ObjectsCreator", car));
        objects.roadBlocks = new[] { Pickup<MoneyAddSmall>("MoneySmall"), Pickup<MoneyAddMedium>("MoneyMedium"),
            Pickup<TimeAdd30>("TimeAdd"), Pickup<MagnetAdd>("Magnet") };
        objects.roadBlocksQTY = 4;
        objects.intervalA = 2; objects.intervalB = 4;
        objects.position01 = -2.1f; objects.position02 = -0.7f; objects.position03 = 0.7f; objects.position04 = 2.1f;
        var marks = Add<TaxiMarkCreator>(Make("TaxiMarkCreator", car));
        marks.taxiMarkStart = TaxiMarks();
        marks.intervalA = 3; marks.intervalB = 5;
        marks.position01 = -0.7f; marks.position04 = 0.7f;

        var traffic = Traffic();
        var crossing = CrossingTraffic();
        var segmentA = Segment("SegmentA", traffic, crossing);
        var segmentB = Segment("SegmentB", traffic, crossing);
        // Each segment's creator lists the other segment's root, and each city's CityCreator lists
        // the other city, so A and B refer to each other crosswise.
        segmentA.level = new[] { segmentB.transform.parent.gameObject };
        segmentB.level = new[] { segmentA.transform.parent.gameObject };
        var cityA = City("CityA");
        var cityB = City("CityB");
        Trigger<CityCreator>("CityCreator", cityA, sx: 8, sy: 4).location = cityB;
        Trigger<CityCreator>("CityCreator", cityB, sx: 8, sy: 4).location = cityA;

        // Only segment A and city A are put in play. The segment copy keeps the prefab's position
        // at the origin, while the city copy is moved to z 20; B stays a template.
        Object.Instantiate(segmentA.transform.parent.gameObject);
        ((GameObject)Object.Instantiate(cityA)).transform.position = new Vector3(0, 0, 20);
    }
}
