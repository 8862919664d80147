/*
 * Runs each car in the player's profile through a scripted training race and appends its race time
 * to a log file. Init sets up a fresh profile, Settings and a network Client in the dependency
 * injector. The test method logs in, waits, then hands every car to runRace one after another.
 * runRace builds a half-distance training event, drives the garage and race UI with simulated HUD
 * touches, and writes one line per race. runRaceWithUpgrades wraps runRace and also prints the
 * race time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class UITestUpgradesStatsOnline : UITestMapAbstract {
    Settings settings;
    Client client;
    Updater updater;
    private EnvironmentManager env;
    private OfflineModeManager offlineModeManager;

    public static class EnumUtil {
        public static IEnumerable<T> GetValues<T>() {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }

    private string logPath = "c:\\projects\\log.txt";

    public UITestUpgradesStatsOnline() {
    }

    [UISetUp]
    public void Init () {
        offlineModeManager = DependencyInjector.Resolve<OfflineModeManager>();
        env = DependencyInjector.Resolve<EnvironmentManager>();
        settings = DependencyInjector.Resolve<Settings>();
        Profile profile = new Profile(settings);
        profile.Version = 0;
        settings.Profile = profile;
        DependencyInjector.components[typeof(Settings)] = settings;

        client = new Client();
        DependencyInjector.components[typeof(Client)] = client;

        var networkConfig = DependencyInjector.Resolve<Settings>().Config.Network;
        client.Host = "api-test.racing.example";
        client.Port = 9443;
        // Multiplied by 1000, so each configured second becomes one thousand milliseconds.
        client.ConnectionTimeoutInMillis = networkConfig.ConnectionTimeoutInSeconds * 1000;
        client.ReadTimeoutInMillis = networkConfig.ReadTimeoutInSeconds * 1000;
        client.WriteTimeoutInMillis = networkConfig.WriteTimeoutInSeconds * 1000;
        client.KeepAliveInSeconds = networkConfig.KeepAliveInSeconds;
    
        updater = new Updater();
    }

    [UITest]
    public IEnumerable StartTestTwoDistancesAllDefaultUpgrades() {
        // The profile is captured before login; the Updater is asked to refresh this same
        // instance, and the car list is read from it after the wait.
        var profile = settings.Profile;

        const string login = "uitest-player";
        byte[] password = Util.Password.HashPassword("<test-password>");

        Debug.Log("Logging in");
        client.Login(login, password, (id, password1, newProfile, version) => {
            Debug.Log(string.Format("Login successful. id = " + id + ", password = " + password1));
            updater.Request(settings);
            updater.Request(profile);
            updater.Update(client, () => {
                Debug.Log("Success");
            }, Exception => {
                Debug.LogError("Error: " + Exception.Message);
            });
        }, exception => {
            Debug.LogError("Error: " + exception.Message);
        });

        // Cars are read after a fixed five-second wait, not on a signal from the login or update
        // callbacks.
        yield return new WaitForSeconds(5f);

        var playerCarsList = profile.PlayerCars.ToList();

        foreach (var playerCar in playerCarsList) {
            Debug.Log(DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + " " + playerCar.ModelName);
            yield return new WaitForSeconds(3f);

            yield return StartCoroutine(runRace(playerCar));
        }
    }

    /// <summary>
    /// Runs one race through runRace, then prints the controller's race time for that race.
    /// </summary>
    private IEnumerator runRaceWithUpgrades(PlayerCar playerCar, UpgradeCategory? category = null, UpgradeUnit? unit = null) {
        yield return StartCoroutine(runRace(playerCar, category, unit));

        Debug.Log("Race Time: " + env.GetRaceEnvironment().playerController.GetRaceDetails().RaceTime);
    }

    private IEnumerator runRace(PlayerCar playerCar, UpgradeCategory? category = null, UpgradeUnit? unit = null) {
        settings.Profile.PlayerCars.CurrentCar = playerCar;
        var gameEventManager = DependencyInjector.Resolve<GameEventManager>();
        // A training event with a manual half distance is made through the offline mode manager
        // before the garage loads, and the car's map event type is set to training to match the
        // pin clicked below.
        var currentEvent = offlineModeManager.CreateEvent(EventType.TRAINING);
        currentEvent.ManualDistance = Distance.DISTANCE_1_2;
        settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.TRAINING;
        DependencyInjector.components[typeof(GameEventManager)] = gameEventManager;

        yield return LoadSceneWithVM<VMMapScreen>("Garage");

        yield return WaitFor(new SceneLoaded("Garage"));

        yield return ClickMapPin(EventType.TRAINING);

        yield return Press("Button-Race");

        yield return WaitFor(new SceneLoaded("Race"));

        yield return WaitFor(new ObjectAppeared<HudElement3D>());

        CutSceneController cutSceneController = FindObjectOfType(typeof (CutSceneController)) as CutSceneController;
        while (cutSceneController.gameObject.activeSelf) {
            yield return new WaitForFixedUpdate();
        }

        // Unlike the offline test, the accelerator is touched down on every physics step until the
        // car starts, and a one-second pause follows before gear handling.
        while (!env.GetRaceEnvironment().playerCar.CarStarted()) {
            HudTouchDown("HUD_accelerator");
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForSeconds(1f);

        var gears = settings.Profile.PlayerCars.CurrentCar.Details.Gears;
        // For each gear, wait for a PERFECT shift grade, then tap gear-up, plus nitro when a NITRO
        // upgrade is active; only a finished race ends the loop early.
        for (int i = 0; i < gears.Count(); i++) {
            while (env.GetRaceEnvironment().playerController.ShiftGrade != Grade.PERFECT) {
                yield return new WaitForFixedUpdate();

                if (env.GetRaceEnvironment().playerController.Finished) {
                    break;
                }
            }

            if (env.GetRaceEnvironment().playerController.Finished) {
                break;
            }

            HudTouchDown("HUD_gear_up");

            var activeUpgrades = playerCar.ActiveUpgrades;
            if (activeUpgrades != null && activeUpgrades.ContainsKey(UpgradeCategory.NITRO)) {
                HudTouchDown("HUD_nitro");
            }
            yield return new WaitForFixedUpdate();
        }

        // A fixed five-second wait, not a finish check, follows the gear loop before the result
        // view is awaited.
        yield return new WaitForSeconds(5f);

        yield return WaitFor(new ViewAppeared<VMResultScreen>());

        // The log line is model;asset;category;unit;race time, and when category or unit is null,
        // string concatenation leaves that field empty, as in the default call from the test
        // method.
        WriteLog.Append(playerCar.ModelName + ";" + playerCar.AssetName + ";" + category + ";" + unit + ";" + env.GetRaceEnvironment().playerController.GetRaceDetails().RaceTime, logPath);
    }

}
