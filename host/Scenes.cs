using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The scene table: what each scene of the build holds, as the scene files would. Components are
/// named, so a scene whose scripts do not build yet loads as a blank scene.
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
            // The intro video the start plays before the first scene, and the install-tracking
            // SDKs, each on an object of its own that lives on through the scenes.
            Holder("Intro", "IntroController");
            Holder("AppsFlyer", "AppsFlyerInit");
            Holder("Tune", "TuneScript");
        };
        // The first scene: its one screen routes the player on.
        Engine.Scenes["FirstScene"] = () => Holder("FirstScene", "FirstSceneInitializer");
        // The race tutorial: the drag strip with the tutorial's race in it.
        Engine.Scenes["RaceTutorial"] = () => DragStrip("RaceTutorial", "RaceTutorial");
        // The test scene: the UI-test runner runs the fixture named at launch, the meter measures
        // frame rate and memory meanwhile.
        Engine.Scenes["run-tests"] = () => Holder("run-tests", "UITestsRunnerOnline", "FpsMeter");
        Engine.Scenes["Lobby"] = () => Holder("Lobby", "LobbySceneInitializer");
        // The scenes that show a car hold its graphics (quality, fog, post effects).
        Engine.Scenes["Garage"] = () => Holder("Garage", "GarageSceneInitializer", "GarageAmbience", "GarageEnvironment", "GraphicsController");
        Engine.Scenes["Shop"] = () => Holder("Shop", "ShopSceneInitializer", "ShopEnvironment", "GraphicsController");
        // The drift hub the map's drift event loads: its briefing.
        Engine.Scenes["RaceDrift"] = () => Holder("RaceDrift", "DriftSceneInitializer");
        Engine.Scenes["Customization"] = () => Holder("Customization", "CustomizationSceneInitializer", "CustomizationEnvironment", "GraphicsController");
        // The drag strips: the race environment (camera, the player's controls and HUD, a start
        // point a lane) starts the race LoadRace asked for.
        foreach (string track in Enum.GetNames(typeof(EVTELIX.Network.Thrift.Model.RaceTrack)))
        {
            string scene = "Race" + track;
            SceneManager.BuildScenes.Add(scene);
            // The docks are the drift tracks.
            if (track == "Dock" || track == "DockDay")
                Engine.Scenes[scene] = () => DriftTrack(scene, track);
            else
                Engine.Scenes[scene] = () => DragStrip(scene);
        }
        // The map's event race: the strip with its race in the scene (with the semaphore or without).
        foreach (string scene in new[] { "Race", "RaceReaction" })
        {
            string name = scene;
            SceneManager.BuildScenes.Add(name);
            Engine.Scenes[name] = () => DragStrip(name, "GameEventRace");
        }
    }

    /// <summary>
    /// The drag strip: the lanes run along x, the opponent's four metres beside the player's.
    /// </summary>
    static void DragStrip(string name, string race = null)
    {
        GameObject root = race != null ? Holder(name, "DragRaceEnvironment", "RaceGraphicsController", race) : Holder(name, "DragRaceEnvironment", "RaceGraphicsController");
        Component environment = root.GetComponent(typeof(ServiceBindings).Assembly.GetType("DragRaceEnvironment") ?? typeof(Transform));
        var opponentLane = environment.GetType().GetField("startPointOpponent")?.GetValue(environment) as Transform;
        if (opponentLane != null)
            opponentLane.position = new Vector3(0f, 0f, 4f);
        // The race camera carries its screen fade, as the race scenes' camera does.
        var camera = environment.GetType().GetField("mainCamera")?.GetValue(environment) as Camera;
        Type fade = typeof(ServiceBindings).Assembly.GetType("ScreenFade");
        if (camera != null && fade != null && camera.GetComponent(fade) == null)
            camera.gameObject.AddComponent(fade);
        // The scene's graphics (quality, fog, post effects, rain) draw through the race camera.
        var graphics = root.GetComponent(typeof(ServiceBindings).Assembly.GetType("RaceGraphicsController") ?? typeof(Transform));
        graphics.GetType().BaseType.GetField("mainCamera", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(graphics, camera);
        // The player's HUD ("Hud"): a touch on its accelerator calls AcceleratorDown, on its gear
        // button Gear (DragHud.cs).
        DragPlayerController player = root.GetComponent<DragRaceEnvironment>().PlayerController;
        UnityEngine.Object.DestroyImmediate(player.DragHud.transform.parent.gameObject);
        var hud = new GameObject("Hud");
        hud.transform.SetParent(player.transform, false);
        player.DragHud = hud.AddComponent<DragHud>();
        foreach (string button in new[] { "Button-Accelerator", "Button-Gear", "HUD_accelerator" })
        {
            var go = new GameObject(button);
            go.transform.SetParent(hud.transform, false);
            bool accelerator = button != "Button-Gear";
            UIEventListener.Get(go).onPress = (pressed, down) =>
            {
                if (down && accelerator) player.DragHud.AcceleratorDown();
                else if (down) player.DragHud.Gear();
            };
        }
        // The debug build's win button: let go, the race reports the player's win
        // (DragPlayerController.CheatWin, which the races read).
        var win = new GameObject("HUD_win");
        win.transform.SetParent(hud.transform, false);
        UIEventListener.Get(win).onPress = (pressed, down) =>
        {
            if (!down) player.CheatWin = true;
        };
    }

    /// <summary>
    /// A drift track: the race environment (camera, HUD, the track it is) on a flat road, its top
    /// at the height of the offline drift config's start point (y 10), on the road layer.
    /// </summary>
    static void DriftTrack(string name, string track)
    {
        GameObject root = Holder(name, "DriftRaceEnvironment");
        Type environment = typeof(ServiceBindings).Assembly.GetType("DriftRaceEnvironment");
        if (environment != null)
        {
            Component hud = root.GetComponent(environment);
            environment.GetField("raceTrack").SetValue(hud, Enum.Parse(typeof(EVTELIX.Network.Thrift.Model.RaceTrack), track));
            // The slider and the tilt only steer: the pedals beside them are the automatic ones.
            Type pedals = typeof(ServiceBindings).Assembly.GetType("DriftHudAutoAcceleration");
            foreach (string scheme in new[] { "sliderSteering", "gyroSteering" })
            {
                var steering = (Component)environment.GetField(scheme).GetValue(hud);
                steering.GetType().GetField("accelerationControls", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(steering, steering.gameObject.AddComponent(pedals));
            }
        }
        var road = new GameObject("Road");
        road.layer = LayerMask.NameToLayer(EVTELIX.Network.Thrift.Model.DriftRaceScene.ROAD_LAYER_NAME);
        road.transform.position = new Vector3(0f, 9.5f, 0f);
        road.AddComponent<BoxCollider>().size = new Vector3(4000f, 1f, 4000f);
    }

    /// <summary>
    /// The scene's root object with the named game components that the build has.
    /// </summary>
    static GameObject Holder(string name, params string[] components)
    {
        var root = new GameObject(name);
        foreach (string component in components)
        {
            Type type = typeof(ServiceBindings).Assembly.GetType(component);
            if (type != null)
                root.AddComponent(type);
            else
                Debug.LogWarning("Scene " + name + ": " + component + " is not built yet");
        }
        return root;
    }
}
