using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part: holds the scenes as the build would (which of the game's components
/// each holds), loads the start scene and runs frames; then passes the player's presses on, each
/// to the open component that takes it (a screen's command, a HUD button), with frames after each.
/// usage: Host [--data DIR] [--seconds N] [--fixture UITestFixture[.Test]] [--press Type.Method ...]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string data = Path.Combine(Directory.GetCurrentDirectory(), "saves");
        float seconds = 3f;
        var presses = new System.Collections.Generic.List<string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") data = args[i + 1];
            else if (args[i] == "--fixture") Environment.SetEnvironmentVariable("TEST_FIXTURE", args[i + 1]);
            else if (args[i] == "--press") presses.Add(args[i + 1]);
            else if (args[i] == "--seconds") seconds = float.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
        }
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.GetFullPath(data));

        Scenes.Register();
        Prefabs.Register();
        SceneManager.LoadScene(0);
        // The frames run for the seconds asked, or until the game quits (a UI test run's end).
        for (float run = 0f; run < seconds && !Application.quitting; run += 1f)
            Engine.Run(Mathf.Min(1f, seconds - run));
        Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
        Screens.Print();
        foreach (string press in presses)
        {
            Console.WriteLine("> " + press);
            if (!Screens.Press(press))
                Console.WriteLine("  nothing open takes " + press);
            Engine.Run(seconds);
            Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
            Screens.Print();
        }
        return 0;
    }
}
