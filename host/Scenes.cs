using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The scene table: what each scene of the build holds, as the scene files would.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.BuildScenes.AddRange(new[] { "Start", "FirstScene", "run-tests", "Lobby", "Garage", "Shop", "Customization", "RaceTutorial", "RaceDrift" });

        Engine.Scenes["Start"] = () =>
        {
            var start = new GameObject("Start");
            start.AddComponent<ServiceBindings>();
            start.AddComponent<RuntimeTestExecutor>();
        };
    }
}
