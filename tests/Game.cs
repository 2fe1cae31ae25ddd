using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from no saved settings and the statics' first values, with what is written out caught.
public abstract class Game : System.IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = System.Console.Out;

    static Game()
    {
        Scenes.Add();
    }

    protected Game()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        gamecomplete.levleselect = false;
        gamecomplete.currentlevel = 1;
        gamecomplete.currentTruck = 0;
        gamecomplete.currenttimeoflevel = 60;
        System.Console.SetOut(output);
    }

    public void Dispose()
    {
        System.Console.SetOut(console);
    }

    // A scene loads at the end of a frame and starts in the next.
    protected static gamecomplete OpenMenu()
    {
        SceneManager.LoadScene(0);
        Engine.Run(0.04f);
        return Object.FindObjectOfType<gamecomplete>();
    }

    protected static player OpenLevel()
    {
        SceneManager.LoadScene(1);
        Engine.Run(0.04f);
        return Object.FindObjectOfType<player>();
    }
}
