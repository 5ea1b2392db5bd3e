using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene, started afresh with PlayerPrefs in a new temporary folder,
// through the example's typed commands; what the game and the stand-ins print is kept in output.
public abstract class GameTest : IDisposable
{
    readonly TextWriter m_console = Console.Out;
    readonly string m_folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    protected readonly StringWriter output = new StringWriter();
    protected GameScene scene;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", m_folder);
        Console.SetOut(output);
        Engine.Reset();
        Restart();
    }

    public void Dispose()
    {
        Console.SetOut(m_console);
        Directory.Delete(m_folder, true);
    }

    // The app closed, as the example closes it, and opened again: only what was saved stays.
    protected void Restart()
    {
        Application.Quit();
        Engine.Reset();
        scene = Scene.Build();
        Engine.Start();
        Engine.Frame();
    }

    protected static void Run(params string[] p_lines)
    {
        Array.ForEach(p_lines, Program.Execute);
    }

    protected static int Pref(string p_key)
    {
        return PlayerPrefs.GetInt(p_key);
    }

    protected Rigidbody spinnerBody
    {
        get { return scene.m_objectMasterFidget.GetComponent<Rigidbody>(); }
    }

    // A touch on the spinner where it is on screen, p_right pixels right of its centre.
    protected void TouchSpinner(int p_right = 0)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(scene.m_objectMasterFidget.transform.position);
        Run("down " + ((int)screen.x + p_right) + " " + (int)screen.y);
    }

    // From a touch that holds the spinner: swipe up, let go, and catch it on its way down.
    protected void ThrowAndCatch()
    {
        Run("move " + (int)Input.mousePosition.x + " " + ((int)Input.mousePosition.y + 220), "up", "wait 0.9");
        TouchSpinner();
    }

    // Grab the spinner and let it drop: the round ends and the next one starts.
    protected void MissRound()
    {
        TouchSpinner();
        Run("up", "wait 1.5");
    }
}
