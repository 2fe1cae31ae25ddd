// The host's part: the game's two scenes, built in code as the editor would have saved them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
    /// <summary>
    /// Scenes are numbered in the order added, so the menu is scene 0 and the level is scene 1.
    /// </summary>
    public static void Add()
    {
        Engine.AddScene("Assets/Scenes/menu.unity", Menu);
        Engine.AddScene("Assets/Scenes/level.unity", Level);
    }

    /// <summary>
    /// Positions given here are world positions even for a child, because SetParent runs after the
    /// position is set and keeps the world position.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", GameObject parent = null, bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        o.transform.SetParent(parent?.transform);
        // The engine skips Awake while a scene is being built, so an object activated here is
        // woken only after the whole scene exists.
        o.SetActive(active);
        return o;
    }

    static BoxCollider Box(GameObject o, float x, float y, float z, bool trigger = false, bool enabled = true)
    {
        var b = o.AddComponent<BoxCollider>();
        b.size = new Vector3(x, y, z);
        b.isTrigger = trigger;
        b.enabled = enabled;
        return b;
    }

    static void Menu()
    {
        var menu = Make("Menu");
        var g = menu.AddComponent<gamecomplete>();
        g.audio = menu.AddComponent<AudioSource>();
        g.Buttonaudiclip = new AudioClip();
        g.adsObject = Make("Ads");
        g.adsObject.AddComponent<MyAdsManager>();
        g.crossPromotionObject = Make("CrossPromotion");
        g.crossPromotionObject.AddComponent<CrossPromotion>();
        g.mainPanel = Make("MainPanel", active: false);
        g.TruckSelectionPanel = Make("TruckSelectionPanel", active: false);
        g.LevelSelectionPanel = Make("LevelSelectionPanel", active: false);
        g.quitPanel = Make("QuitPanel", active: false);
        g.settingPanel = Make("SettingPanel", active: false);
        g.notEnoughCoinsPanel = Make("NotEnoughCoinsPanel", active: false);
        g.LoadingScreenPanel = Make("LoadingScreenPanel", active: false);
        g.lvls = Make("Levels", parent: g.LevelSelectionPanel);
        // There are ten level buttons but nine locks and slots: Level1 has neither, and Level n
        // goes to slot n − 2, so level_Buttons[0] is the Level2 button.
        g.Locks = new GameObject[9];
        g.level_Buttons = new Button[9];
        for (int i = 0; i < 10; i++)
        {
            var level = Make("Level" + (i + 1), parent: g.lvls);
            level.AddComponent<Button>().interactable = false;
            if (i > 0)
            {
                g.Locks[i - 1] = Make("Lock", parent: level);
                g.level_Buttons[i - 1] = level.GetComponent<Button>();
            }
        }
        g.Trucks = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            g.Trucks[i] = Make("Truck" + i, parent: g.TruckSelectionPanel, active: i == 0);
        }
        // Prices are by truck index: truck 0 costs nothing, and trucks 1 and 2 cost 500 and 1000.
        g.TruckPrices = new List<int> { 0, 500, 1000 };
        g.lockButton1 = Make("Truck1Lock", parent: g.TruckSelectionPanel);
        g.lockButton2 = Make("Truck2Lock", parent: g.TruckSelectionPanel);
        g.playButtonTruck = Make("PlayTruck", parent: g.TruckSelectionPanel);
        g.BuyButton = Make("Buy", parent: g.TruckSelectionPanel, active: false);
        g.ScoreText = Make("Coins").AddComponent<Text>();
        g.soundBtn = Make("Sound", parent: g.settingPanel);
        g.soundBtn.AddComponent<Image>();
        g.soundONOff = new[] { new Sprite { name = "sound on" }, new Sprite { name = "sound off" } };
        Make("EventSystemChecker").AddComponent<EventSystemChecker>();
    }

    // A road along +z with the stops on it, in the order a level drives them.
    public const float Pickup = 40, Pickup1 = 80, Drop = 120, Pickup2 = 160, SignalCheck = 190, StopLine = 205, Finish = 260;

    static void Level()
    {
        // The road box is 600 long around z 250, covering z −50 to 550, and its top is at y 0.
        Box(Make("Road", 0, -0.5f, 250), 12, 1, 600);
        var bus = Make("Bus", tag: "Player");
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<RCCCarControllerV2>();
        // The bus box, 3 by 3 by 10, is centred 1.6 above the bus origin and reaches 5 ahead of it
        // and 5 behind.
        Box(bus, 3, 3, 10).center = new Vector3(0, 1.6f, 0);
        var p = bus.AddComponent<player>();
        p.fl = Make("WheelFL", -1, 0.5f, 3.5f, parent: bus).AddComponent<WheelCollider>();
        p.fr = Make("WheelFR", 1, 0.5f, 3.5f, parent: bus).AddComponent<WheelCollider>();
        p.rl = Make("WheelRL", -1, 0.5f, -3.5f, parent: bus).AddComponent<WheelCollider>();
        p.rr = Make("WheelRR", 1, 0.5f, -3.5f, parent: bus).AddComponent<WheelCollider>();
        // The door point is 2 to the side of and 2 ahead of the bus origin, and as the bus's child
        // it moves with the bus.
        p.target = Make("Door", 2, 0, 2, parent: bus).transform;

        // Each zone is a little longer than the wheelbase: the bus stands on it with all four wheels.
        var stops = new[] { ("pickup", Pickup), ("pickup1", Pickup1), ("drop", Drop), ("pickup2", Pickup2), ("finish", Finish) };
        var manager = Make("GameManager").AddComponent<GameManager>();
        manager.BusStationParent = Make("BusStations");
        for (int i = 0; i < stops.Length; i++)
        {
            // Each zone is a trigger tagged with its own name, placed at the stop's z.
            Box(Make(stops[i].Item1, 0, 0, stops[i].Item2, stops[i].Item1), 6, 0.2f, 7.6f, true);
            // There is one station marker per zone, 5 above it; only Station0 is shown at the
            // start.
            Make("Station" + i, 0, 5, stops[i].Item2, parent: manager.BusStationParent, active: i == 0);
        }
        for (int i = 0; i < 6; i++)
        {
            // There are two passengers per pickup stop: i / 2 picks the stop, and i % 2 * 2 puts
            // the second one 2 further along. For i = 3 that gives stop 1 and z = 80 + 2 = 82. The
            // drop stop gets no passengers.
            Passenger("Passenger", 6, (new[] { Pickup, Pickup1, Pickup2 })[i / 2] + i % 2 * 2, true).stop = i / 2;
        }
        // Both templates are inactive, so no frame updates them and FindObjectOfType skips them.
        manager.peopleprefab1 = Passenger("Passenger1", 0, 0, false).gameObject;
        manager.Peopleprefab = Passenger("Passenger2", 0, 0, false).gameObject;
        // GameManager.Start shows only the model whose index is gamecomplete.currentTruck.
        manager.Trucks = new[] { Make("BusModel0", parent: bus), Make("BusModel1", parent: bus), Make("BusModel2", parent: bus) };
        manager.Text = Make("RedLightWarning", active: false);
        manager.completePanel = Make("LevelCompletePanel", active: false);
        manager.failPanel = Make("LevelFailPanel", active: false);

        // The signal check zone, at 190, is enabled from the start and lies 15 before the stop
        // line.
        Box(Make("SignalCheck", 0, 2, SignalCheck, "signalcheck"), 12, 4, 1, true);
        // The stop line and the zone 10 past it start disabled; the engine counts only enabled
        // boxes, so they raise no trigger until something enables them.
        Box(Make("StopLine", 0, 2, StopLine, "stop"), 12, 4, 1, true, false);
        Box(Make("TextStop", 0, 2, StopLine + 10, "TextStop"), 12, 4, 1, true, false);
        Make("TrafficLight", 6, 0, StopLine).AddComponent<TrafficLightsControl1>();

        // A car on a side road that crosses the first pickup stop.
        var car = Make("TrafficCar", 40, 0, Pickup);
        // The car's two waypoints cross the road along x, from −40 to 40, at the first pickup's z.
        var move = car.AddComponent<hoMove>();
        move.waypoints = new[] { Make("Waypoint0", -40, 0, Pickup).transform, Make("Waypoint1", 40, 0, Pickup).transform };
        car.AddComponent<homovecontroller>();

        // The rock stands at x 30, beside the road, while DriveTo keeps the bus at x 0.
        Box(Make("Rock", 30, 1, 100, "obstacles"), 2, 2, 2);
        Make("ForcedReset").AddComponent<ForcedReset>();
        var zone = Make("BrakeZone", -30, 0, 100);
        // The brake zone is turned 30° about y and stretched to double width.
        zone.transform.rotation = Quaternion.Euler(0, 30, 0);
        zone.transform.localScale = new Vector3(2, 1, 1);
        zone.AddComponent<RCCAIBrakeZone>();
        Box(zone, 4, 2, 8, true);
        Make("BrakeZones").AddComponent<RCCAIBrakeZonesContainer>().brakeZones.Add(zone.transform);
        Make("EventSystemChecker").AddComponent<EventSystemChecker>();
    }

    static Move Passenger(string name, float x, float z, bool active)
    {
        var o = Make(name, x, 0, z, active: active);
        // Move sets the Animator's Walk flag on every walking frame, so each passenger needs an
        // Animator.
        o.AddComponent<Animator>();
        return o.AddComponent<Move>();
    }

    // The player's throttle: the bus rolls along the road to z, half a unit a frame.
    public static void DriveTo(float z)
    {
        // Each frame moves the bus 0.5 along z with x and y at 0, clamped so it lands exactly on
        // z. From 0 to Pickup (40) that takes 80 frames, or 1.6 s. A bus already at or past z does
        // not move.
        var bus = player.instance.transform;
        while (bus.position.z < z)
        {
            bus.position = new Vector3(0, 0, System.Math.Min(z, bus.position.z + 0.5f));
            Engine.Run(0.02f);
        }
    }
}
