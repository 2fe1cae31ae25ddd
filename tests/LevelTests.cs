using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LevelTests : Game
{
    /// <summary>
    /// The i-th child of BusStationParent; after a stop the tests expect the child for the new
    /// bus.index to be active and the one before hidden.
    /// </summary>
    static GameObject Station(int i) => GameManager.instance.BusStationParent.transform.GetChild(i).gameObject;
    /// <summary>
    /// Finds the first object with the tag; the stop-line tests read the enabled flag of its
    /// BoxCollider to see whether that trigger is armed.
    /// </summary>
    static BoxCollider Marker(string tag) => GameObject.FindGameObjectWithTag(tag).GetComponent<BoxCollider>();

    [Fact]
    public void TheLevelShowsTheChosenTruckAndFailsWhenTimeRunsOut()
    {
        // Truck 2 and a one-second clock are set before the scene opens; peopleindex starts at 5
        // only to show that opening the level puts it back to 0.
        gamecomplete.currentTruck = 2;
        gamecomplete.currenttimeoflevel = 1;
        Move.peopleindex = 5;
        OpenLevel();
        Assert.True(GameManager.instance.Trucks[2].activeSelf);
        Assert.False(GameManager.instance.Trucks[0].activeSelf);
        Assert.Equal(0, Move.peopleindex);
        // At 0.9 s of a one-second clock nothing has failed; 0.2 s more, 1.1 s in all, passes the
        // end, and time is then frozen at scale 0.
        Engine.Run(0.9f);
        Assert.False(GameManager.instance.failPanel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(GameManager.instance.failPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void APickupStopBoardsItsPassengersThenShowsTheNextStation()
    {
        var bus = OpenLevel();
        Scenes.DriveTo(Scenes.Pickup);
        float before = 0;
        // Runs 20 ms frames until bus.index leaves 0, at most 500 frames or 10 s, keeping the
        // clock from the frame before: 15 added minus about 0.02 s of countdown lands in the 14.9
        // to 15 range.
        for (int i = 0; i < 500 && bus.index == 0; i++)
        {
            before = gamecomplete.currenttimeoflevel;
            Engine.Run(0.02f);
        }
        Assert.Equal(2, Move.peopleindex);
        Assert.Equal(10, bus.GetComponent<Rigidbody>().drag);
        Assert.True(Station(1).activeSelf);
        Assert.False(Station(0).activeSelf);
        Assert.InRange(gamecomplete.currenttimeoflevel - before, 14.9f, 15);
        // Still on the stop a few frames later: the marker and the bonus stay.
        Engine.Run(0.1f);
        // Another 0.1 s on the stop must not count it twice: index stays 1 and the clock has only
        // run down, about 15 minus 0.12, still above 14.7.
        Assert.Equal(1, bus.index);
        Assert.InRange(gamecomplete.currenttimeoflevel - before, 14.7f, 15);

        // A stop at the last station marker has none to show next.
        bus = OpenLevel();
        // OpenLevel replaces the bus, so the new one is used before index is set to the last
        // station child.
        bus.index = GameManager.instance.BusStationParent.transform.childCount - 1;
        Scenes.DriveTo(Scenes.Pickup);
        Engine.Run(10);
        Assert.Equal(2, Move.peopleindex);
        Assert.Equal(4, bus.index);
    }

    [Fact]
    public void ADropOffLetsThreePassengersOutAndAddsItsBonusOnce()
    {
        // The drop-off is checked on level 3, set before the scene opens.
        gamecomplete.currentlevel = 3;
        var bus = OpenLevel();
        // The passengers of the first stop have been called to the bus; those who step out walk away.
        GameManager.instance.animpeople = true;
        // Both passenger prefabs get the Respawn tag, so the first object found by that tag is a
        // passenger the level spawned from them.
        GameManager.instance.peopleprefab1.tag = GameManager.instance.Peopleprefab.tag = "Respawn";
        bus.transform.position = new Vector3(0, 0, Scenes.Drop);
        float start = gamecomplete.currenttimeoflevel;
        Engine.Run(2.5f);
        Assert.True(GameObject.FindGameObjectWithTag("Respawn").GetComponent<Animator>().GetBool("Walk"));
        // The bus stays kinematic until between 5.9 and 6.1 s after reaching Scenes.Drop, then
        // index moves on to 1.
        Engine.Run(3.4f);
        Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
        Engine.Run(0.2f);
        Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(1, bus.index);
        Assert.True(Station(1).activeSelf);
        Assert.False(Station(0).activeSelf);
        // Worked: from 60 the clock loses about 6.1 s and gains a 12 bonus, ending near 65.9
        // within 0.1; a second bonus would give about 77.9 and fail.
        Assert.InRange(gamecomplete.currenttimeoflevel, start - 6.1f + 11.9f, start - 6.1f + 12.1f);
        Assert.Equal(0, Move.peopleindex);
    }

    [Fact]
    public void TheFinishCompletesTheLevel()
    {
        PlayerPrefs.SetInt("coins", 50);
        var bus = OpenLevel();
        bus.transform.position = new Vector3(0, 0, Scenes.Finish);
        // The complete panel shows between 5.9 and 6.1 s after the bus is put at Scenes.Finish; 50
        // saved coins become 150 and level is saved as 1.
        Engine.Run(5.9f);
        Assert.False(GameManager.instance.completePanel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(GameManager.instance.completePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void TheLastLevelOpensNoFurtherLevel()
    {
        // Completing level 10 with level 9 saved must leave the saved value at 9.
        gamecomplete.currentlevel = 10;
        PlayerPrefs.SetInt("level", 9);
        OpenLevel();
        GameManager.instance.LevelComplete();
        Assert.Equal(9, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void HittingAnObstacleFailsTheLevelAndStopsTime()
    {
        var bus = OpenLevel();
        // One 20 ms frame at x 30, z 100 fails the level; a further second leaves the countdown
        // unchanged.
        bus.transform.position = new Vector3(30, 0, 100);
        Engine.Run(0.02f);
        Assert.True(GameManager.instance.failPanel.activeSelf);
        float left = gamecomplete.currenttimeoflevel;
        Engine.Run(1);
        Assert.Equal(left, gamecomplete.currenttimeoflevel);
    }

    [Fact]
    public void TheStopLineOnRedFailsTheLevel()
    {
        var bus = OpenLevel();
        var light = TrafficLightsControl1.instance;
        // Both phases last 1000 s, so the light changes only when the test sets redLight.
        light.greenTime = light.redTime = 1000;
        light.redLight = true;
        // Driving from 10 before SignalCheck to 4 before it crosses the signal-check trigger on
        // red, which disables it and arms stop and TextStop.
        bus.transform.position = new Vector3(0, 0, Scenes.SignalCheck - 10);
        Scenes.DriveTo(Scenes.SignalCheck - 4);
        Assert.True(Marker("stop").enabled);
        Assert.True(Marker("TextStop").enabled);
        Assert.False(Marker("signalcheck").enabled);
        Assert.True(GameManager.instance.Text.activeSelf);
        // GameManager.Text follows the light frame by frame: hidden one frame after green, shown
        // again one frame after red.
        light.redLight = false;
        Engine.Run(0.02f);
        Assert.False(GameManager.instance.Text.activeSelf);
        light.redLight = true;
        Engine.Run(0.02f);
        Assert.True(GameManager.instance.Text.activeSelf);
        Scenes.DriveTo(Scenes.StopLine);
        Assert.True(GameManager.instance.failPanel.activeSelf);
    }

    [Fact]
    public void TheStopLineOnGreenPassesAndDisarms()
    {
        var bus = OpenLevel();
        bus.transform.position = new Vector3(0, 0, Scenes.SignalCheck - 10);
        // On green the crossing leaves stop and TextStop off, signalcheck back on and
        // signalstopbool false.
        Scenes.DriveTo(Scenes.StopLine);
        Assert.False(GameManager.instance.failPanel.activeSelf);
        Assert.False(Marker("stop").enabled);
        Assert.False(Marker("TextStop").enabled);
        Assert.True(Marker("signalcheck").enabled);
        Assert.False(bus.signalstopbool);
    }

    [Fact]
    public void TheTrafficLightTurnsRedThenGreen()
    {
        OpenLevel();
        var light = TrafficLightsControl1.instance;
        // greenTime minus 0.1 is still green, 0.2 later is red, and redTime after that is green
        // again, so the cycle starts green.
        Engine.Run(light.greenTime - 0.1f);
        Assert.False(light.redLight);
        Engine.Run(0.2f);
        Assert.True(light.redLight);
        Engine.Run(light.redTime);
        Assert.False(light.redLight);
    }

    [Fact]
    public void BackFromTheLevelOpensTheLevelSelection()
    {
        OpenLevel();
        // levelselect loads the menu, which starts a frame later on the level selection with level
        // 1 unlocked.
        GameManager.instance.LevelComplete();
        GameManager.instance.levelselect();
        Engine.Run(0.04f);
        var menu = Object.FindObjectOfType<gamecomplete>();
        Assert.True(menu.LevelSelectionPanel.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
        Assert.True(menu.level_Buttons[0].interactable);
        Assert.False(menu.Locks[0].activeSelf);
    }

    [Fact]
    public void ATrafficCarHoldsWhileTheBusIsAheadAndDrivesOnWhenItIsGone()
    {
        var bus = OpenLevel();
        var car = Object.FindObjectOfType<hoMove>();
        Engine.Run(0.5f);
        Assert.InRange(car.transform.position.x, 35, 37);
        // The bus is put 15 back along x from the car; within 0.04 s the car is disabled and stays
        // put until the bus moves away to z 100.
        bus.transform.position = car.transform.position + new Vector3(-15, 0, 0);
        Engine.Run(0.04f);
        Assert.False(car.enabled);
        var stopped = car.transform.position;
        Engine.Run(1);
        Assert.Equal(stopped, car.transform.position);
        bus.transform.position = new Vector3(0, 0, 100);
        Engine.Run(0.5f);
        Assert.True(car.enabled);
        Assert.True(car.transform.position.x < stopped.x - 3);
    }

    [Fact]
    public void ForcedResetReloadsTheLevel()
    {
        var bus = OpenLevel();
        bus.transform.position = new Vector3(0, 0, 50);
        // The reset reloads the scene at the end of the frame; the new bus is a different object
        // back at z 0.
        Engine.Press("ResetObject");
        Engine.Run(0.04f);
        var reloaded = Object.FindObjectOfType<player>();
        Assert.NotSame(bus, reloaded);
        Assert.Equal(0, reloaded.transform.position.z);
    }

    [Fact]
    public void TheEventSystemCheckerAddsOneOnlyWhenNoneIsThere()
    {
        OpenLevel();
        var input = Object.FindObjectOfType<StandaloneInputModule>();
        Assert.True(input.forceModuleActive);
        Assert.NotNull(input.GetComponent<EventSystem>());
        // The checker is added while an EventSystem exists; once the level's own is deactivated
        // none is found, so the checker added none.
        new GameObject("Checker").AddComponent<EventSystemChecker>();
        input.gameObject.SetActive(false);
        Assert.Null(Object.FindObjectOfType<EventSystem>());
    }

    [Fact]
    public void TheBrakeZonesAreDrawnAsTranslucentRedBoxes()
    {
        OpenLevel();
        // Engine.Cubes holds each cube drawn; exactly one means a single brake zone, drawn at its
        // transform's matrix in quarter-alpha red with its collider size around a zero center.
        Engine.DrawGizmos();
        var cube = Assert.Single(Engine.Cubes);
        var zone = Object.FindObjectOfType<RCCAIBrakeZone>().transform;
        Assert.Equal(Matrix4x4.TRS(zone.position, zone.rotation, zone.localScale), cube.matrix);
        Assert.Equal(new Color(1, 0, 0, 0.25f), cube.color);
        Assert.Equal(Vector3.zero, cube.center);
        Assert.Equal(zone.GetComponent<BoxCollider>().size, cube.size);
    }
}
