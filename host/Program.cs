using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part: holds the scenes as the build would (which of the game's components
/// each holds), loads the start scene and runs frames.
/// usage: Host [--data DIR] [--seconds N] [--fixture UITestFixture[.Test]]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string data = Path.Combine(Directory.GetCurrentDirectory(), "saves");
        float seconds = 3f;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") data = args[i + 1];
            else if (args[i] == "--fixture") Environment.SetEnvironmentVariable("TEST_FIXTURE", args[i + 1]);
            else if (args[i] == "--seconds") seconds = float.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
        }
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.GetFullPath(data));

        Scenes.Register();
        Prefabs.Register();
        SceneManager.LoadScene(0);
        Engine.Run(seconds);
        Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
        Screens.Print();
        return 0;
    }
}
