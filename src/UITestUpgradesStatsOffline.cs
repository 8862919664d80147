/*
 * Drives automated UI races to record a race time for each car in the player's profile. Init
 * replaces the profile and registers Settings and a new network Client in the dependency injector.
 * Start logs in, asks the Updater to refresh settings and profile, waits, then runs each car
 * through RunRace at two distances. RunRace makes the car current, works the garage map and
 * rating-ladder panel, plays the race with simulated HUD touches, and appends one
 * semicolon-separated line per race to a log file. Two dictionary builders use EnumUtil to cover
 * every category and unit pair.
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

public class UITestUpgradesStatsOffline : UITestMapAbstract {
    Settings settings;
    Client client;
    Updater updater;
    private EnvironmentManager env;

    /// <summary>
    /// Casts the boxed array from Enum.GetValues to T, yielding each member in the order that
    /// method returns them.
    /// </summary>
    public static class EnumUtil {
        public static IEnumerable<T> GetValues<T>() {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }

    private string logPath = "c:\\projects\\log1.txt";

    public UITestUpgradesStatsOffline() {
    }

    [UISetUp]
    public void Init () {
        env = DependencyInjector.Resolve<EnvironmentManager>();
        settings = DependencyInjector.Resolve<Settings>();
        // The new version-0 profile replaces the one Settings held, and Settings is then written
        // into the injector's components table by type.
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
    public IEnumerable Start() {

        // Login is asynchronous: on success the callback queues Settings and the profile on the
        // Updater and runs an update, and either failure path only logs an error.
        Debug.Log("Logging in");
        client.Login("uitest-player", Util.Password.HashPassword("<test-password>"), (id, password, newProfile, version) => {
            Debug.Log(string.Format("Login successful. id = " + id + ", password = " + password));
            updater.Request(settings);
            updater.Request(settings.Profile);
            updater.Update(client, () => {
                Debug.Log("Success");
            }, exception => {
                Debug.LogError("Error: " + exception.Message);
            });
        }, exception => {
            Debug.LogError("Error: " + exception.Message);
        });

        // The car list is read after this fixed ten-second wait, with no check that those
        // callbacks have run.
        yield return new WaitForSeconds(10f);

        var playerCarsList = settings.Profile.PlayerCars.ToList();

        foreach (var playerCar in playerCarsList) {
            Debug.Log(DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + " " + playerCar.ModelName);
            Distance distance = Distance.DISTANCE_1_2;

            // Each car runs a half-distance race and then a quarter-distance race; yielding the
            // nested coroutine makes them strictly sequential.
            yield return StartCoroutine(RunRace(playerCar, distance));

            distance = Distance.DISTANCE_1_4;
            yield return StartCoroutine(RunRace(playerCar, distance));
        }
    }

    private IEnumerator RunRace(PlayerCar playerCar, Distance distance) {
        // Radio button name for the chosen distance; a distance not listed in the switch keeps
        // this default.
        string distanceButton = "04-Radio-1";

        switch (distance) {
            case Distance.DISTANCE_1_2:
                distanceButton = "03-Radio-1-2";
                break;
            case Distance.DISTANCE_1_4:
                distanceButton = "02-Radio-1-4";
                break;
            case Distance.DISTANCE_1_8:
                distanceButton = "01-Radio-1-8";
                break;
        }

        yield return new WaitForSeconds(3f);

        settings.Profile.PlayerCars.CurrentCar = playerCar;
        var gameEventManager = DependencyInjector.Resolve<GameEventManager>();
        settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.RATING_LADDER;
        DependencyInjector.components[typeof(GameEventManager)] = gameEventManager;

        yield return LoadSceneWithVM<VMMapScreen>("Garage");

        yield return WaitFor(new SceneLoaded("Garage"));

        yield return ClickMapPin(EventType.RATING_LADDER);

        yield return WaitFor(new ObjectAppeared("SubInfos/RatingLadder/Distance_Rating_Ladder"));

        yield return Press("SubInfos/RatingLadder/Distance_Rating_Ladder/" + distanceButton);

        yield return WaitFor(new ObjectAppeared("SubInfos/RatingLadder/Distance_Rating_Ladder"));

        yield return Press("Button-Race");

        yield return WaitFor(new SceneLoaded("Race"));

        yield return WaitFor(new ObjectAppeared<HudElement3D>());

        CutSceneController cutSceneController = FindObjectOfType(typeof (CutSceneController)) as CutSceneController;
        while (cutSceneController.gameObject.activeSelf) {
            yield return new WaitForFixedUpdate();
        }

        // tick counts physics steps before the car starts: one accelerator press up front, a press
        // on every step from tick 40, and at tick 100 a press, a release and a reset, so the next
        // step counts as tick 1 and the cycle repeats every 100 steps.
        int tick = 0;
        HudTouchDown("HUD_accelerator");
        while (!env.GetRaceEnvironment().playerCar.CarStarted()) {
            if (tick >= 40) {
                HudTouchDown("HUD_accelerator");
            }

            if (tick >= 100) {
                HudTouchUp("HUD_accelerator");
                tick = 0;
            }

            tick++;
            yield return new WaitForFixedUpdate();
        }

        // For each gear, wait for a PERFECT shift grade and then tap gear-up; the inner wait exits
        // when the race finishes, and the outer loop stops on a finish or a premature end, so no
        // input is sent after the race is over.
        var gears = settings.Profile.PlayerCars.CurrentCar.Details.Gears;
        for (int i = 0; i < gears.Count(); i++) {
            while (env.GetRaceEnvironment().playerController.ShiftGrade != Grade.PERFECT) {
                yield return new WaitForFixedUpdate();

                if (env.GetRaceEnvironment().playerController.Finished) {
                    break;
                }
            }

            if (env.GetRaceEnvironment().playerController.Finished || env.GetRaceEnvironment().playerController.PrematureEnded()) {
                break;
            }

            HudTouchDown("HUD_gear_up");

            // Nitro is tapped with each gear-up only when the active upgrades hold a NITRO entry;
            // a null map skips it.
            var activeUpgrades = playerCar.ActiveUpgrades;
            if (activeUpgrades != null && activeUpgrades.ContainsKey(UpgradeCategory.NITRO)) {
                HudTouchDown("HUD_nitro");
            }
            yield return new WaitForFixedUpdate();
        }

        while (!env.GetRaceEnvironment().playerController.Finished) {
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(3f);

        yield return WaitFor(new ViewAppeared<VMResultScreen>());

        // A normal result logs model, asset, distance and race time; a premature end logs model,
        // distance and EngineStalled, with no asset or time field.
        if (!env.GetRaceEnvironment().playerController.PrematureEnded()) {
            WriteLog.Append(playerCar.ModelName + ";" + playerCar.AssetName + ";" + distance + ";" + env.GetRaceEnvironment().playerController.GetRaceDetails().RaceTime, logPath);
        }
        else {
            WriteLog.Append(playerCar.ModelName + ";" + distance + ";EngineStalled", logPath);
        }
    }



    /// <summary>
    /// Maps every category to every unit at level 1, except the single NITRO with UNIT_5 pair; with
    /// five units, for example, NITRO would get four entries and every other category five.
    /// </summary>
    private Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>> GetAllUpgrades() {
        var dict = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>>();

        var categoryValues = EnumUtil.GetValues<UpgradeCategory>();
        var unitValues = EnumUtil.GetValues<UpgradeUnit>();

        foreach (var category in categoryValues) {
            var unitDict = new Dictionary<UpgradeUnit, int>();
            foreach (var unit in unitValues) {
                if (category != UpgradeCategory.NITRO || unit != UpgradeUnit.UNIT_5) {
                    unitDict.Add(unit, 1);
                }
            }
            dict.Add(category, unitDict);
        }

        return dict;
    }

    /// <summary>
    /// Uses the same pairs as GetAllUpgrades, but each unit maps schema key 1 to its own new
    /// PlayerCarUpgrade with Schema 1 and PlusPoints 10.
    /// </summary>
    private Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>> GetAllPurchasedUpgrades() {
        var dict = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>>();

        var categoryValues = EnumUtil.GetValues<UpgradeCategory>();
        var unitValues = EnumUtil.GetValues<UpgradeUnit>();

        foreach (var category in categoryValues) {
            var unitDict = new Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>();
            foreach (var unit in unitValues) {
                if (category != UpgradeCategory.NITRO || unit != UpgradeUnit.UNIT_5) {
                    var schemaDict = new Dictionary<int, PlayerCarUpgrade>();
                    var upgrade = new PlayerCarUpgrade();
                    upgrade.Schema = 1;
                    upgrade.PlusPoints = 10;
                    schemaDict.Add(1, upgrade);
                    unitDict.Add(unit, schemaDict);
                }
            }
            dict.Add(category, unitDict);
        }

        return dict;
    }

}
