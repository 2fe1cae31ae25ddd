// The host's part: loads the game's scenes on the engine stand-in and plays the main path once,
// as a player would, writing what happens.
using UnityEngine;
using UnityEngine.SceneManagement;

class Program
{
    static void Main()
    {
        Scenes.Add();
        SceneManager.LoadScene(0);
        // Run(0.04f) is two 0.02 s frames: the engine loads a waiting scene at the end of a frame,
        // and the new scene's scripts get Start in the next one.
        Engine.Run(0.04f);
        // FindObjectOfType looks only at active objects of the scene now loaded.
        var menu = Object.FindObjectOfType<gamecomplete>();
        Say("Menu open, coins " + menu.ScoreText.text + ", main panel shown: " + menu.mainPanel.activeSelf);

        menu.Buttons("play");
        Engine.Run(3);
        Say("Play: truck selection shown: " + menu.TruckSelectionPanel.activeSelf);
        menu.Truckselection();
        Engine.Run(3);
        Say("Truck " + gamecomplete.currentTruck + " chosen: level selection shown: " + menu.LevelSelectionPanel.activeSelf);
        menu.leveltime(60);
        menu.levelselection(1);
        Engine.Run(0.04f);

        // Fetched only now, because the scene load replaced every object of the menu scene.
        var bus = player.instance;
        var car = Object.FindObjectOfType<hoMove>();
        Say("Level 1 loaded, " + gamecomplete.currenttimeoflevel.ToString("F0") + " s to go");
        Scenes.DriveTo(Scenes.Pickup);
        WaitForStation(1, car);
        Scenes.DriveTo(Scenes.Pickup1);
        Say("The bus is gone from the first stop; the traffic car drives on: " + car.enabled);
        WaitForStation(2, car);
        Scenes.DriveTo(Scenes.Drop);
        // Runs single frames until the bus's Rigidbody is no longer kinematic, which is when the
        // drop stop is reported done.
        while (bus.GetComponent<Rigidbody>().isKinematic)
        {
            Engine.Run(0.02f);
        }
        Say("Three passengers out, station marker " + bus.index + " shown, " + gamecomplete.currenttimeoflevel.ToString("F1") + " s left");
        Scenes.DriveTo(Scenes.Pickup2);
        WaitForStation(4, car);
        // 199 is short of the stop line: the bus box reaches z 204, half a unit before the 1-deep
        // stop-line box at 205, after the bus has passed the signal check at 190.
        Scenes.DriveTo(Scenes.StopLine - 6);
        Say("At the stop line, red light warning shown: " + GameManager.instance.Text.activeSelf);
        while (TrafficLightsControl1.instance.redLight)
        {
            Engine.Run(0.02f);
        }
        Say("Green: on through the signal");
        Scenes.DriveTo(Scenes.Finish);
        // Either end panel ends the wait; both set Time.timeScale to 0, so later frames pass no
        // game time.
        while (!GameManager.instance.completePanel.activeSelf && !GameManager.instance.failPanel.activeSelf)
        {
            Engine.Run(0.02f);
        }
        Say("Level complete: " + GameManager.instance.completePanel.activeSelf + ", level failed: " + GameManager.instance.failPanel.activeSelf);

        GameManager.instance.levelselect();
        Engine.Run(0.04f);
        // Found again, since loading scene 0 discarded the menu object held before.
        menu = Object.FindObjectOfType<gamecomplete>();
        // level_Buttons[0] is the Level2 button, as Scenes builds the array.
        Say("Back on the level selection: " + menu.LevelSelectionPanel.activeSelf + ", coins " + menu.ScoreText.text + ", level 2 open: " + menu.level_Buttons[0].interactable);
        menu.Buttons("back");
        menu.Buttons("back");
        Say("Back, back: main panel shown: " + menu.mainPanel.activeSelf);
        // A press holds only for the next frame, so one 0.02 s frame delivers it.
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.02f);
        Say("Escape: quit panel shown: " + menu.quitPanel.activeSelf + "; Quit, Yes");
        menu.Buttons("quitYes");
    }

    /// <summary>
    /// Static, so the car message is written once in the whole run, not once per station.
    /// </summary>
    static bool carstopped;

    // Stays on a pickup stop until the next station marker shows, then the bus must move on.
    static void WaitForStation(int station, hoMove car)
    {
        while (player.instance.index < station)
        {
            Engine.Run(0.02f);
            if (!car.enabled && !carstopped)
            {
                carstopped = true;
                Say("The traffic car waits for the bus");
            }
        }
        Say(Move.peopleindex + " passengers boarded, station marker " + player.instance.index + " shown, " + gamecomplete.currenttimeoflevel.ToString("F1") + " s left");
    }

    static void Say(string line)
    {
        System.Console.WriteLine("== " + line);
    }
}
