using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part: holds the scenes as the build would (which of the game's components
/// each holds), loads the start scene and runs frames; then passes the player's presses on, each
/// to the open component that takes it (a screen's command, a HUD button), with frames after each.
/// usage: Host [--data DIR] [--seconds N] [--platform Android] [--fixture UITestFixture[.Test]]
///   [--press Type.Method[:argument] | --tap NAME | --hold NAME | --release NAME | --type NAME=TEXT
///    | --key KEY | --hold-key KEY | --release-key KEY | --axis NAME=VALUE | --pause true|false | --open SCREEN ...]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string data = Path.Combine(Directory.GetCurrentDirectory(), "saves");
        float seconds = 3f;
        var inputs = new System.Collections.Generic.List<string[]>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") data = args[i + 1];
            else if (args[i] == "--fixture") Environment.SetEnvironmentVariable("TEST_FIXTURE", args[i + 1]);
            else if (args[i] == "--platform") Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[i + 1]);
            else if (args[i] == "--seconds") seconds = float.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
            else inputs.Add(new[] { args[i], args[i + 1] });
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
        bool paused = false;
        foreach (string[] input in inputs)
        {
            Console.WriteLine("> " + input[0].Substring(2) + " " + input[1]);
            // What the game throws is logged, as the engine logs it, and the frames go on.
            try
            {
                if (!Screens.Input(input[0], input[1]))
                    Console.WriteLine("  nothing open takes " + input[1]);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            // A suspended application runs no frames until it is resumed.
            paused = input[0] == "--pause" ? bool.Parse(input[1]) : paused;
            if (!paused)
                Engine.Run(seconds);
            Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
            Screens.Print();
        }
        return 0;
    }
}
