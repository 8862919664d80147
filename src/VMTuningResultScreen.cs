/*
 * Fills the shared NDataResults context for a tuning run's result screen, then opens the matching
 * subscreen. OnStart registers the context on the root and writes the player's and opponent's
 * figures from playerStatistics and opponentStatistics. It then places the distance markers and
 * shift rows along a line of ConstLineLength units. Last, it calls OnStateChanged, which maps
 * StateString to a subscreen type and opens it. In test drives, distances and shift data come from
 * RaceDriver.RacerStatistics instead of playerStatistics.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using UnityEngine;
using Model = EVTELIX.Network.Thrift.Model;
using Grade = EVTELIX.Network.Thrift.Model.Grade;

public class VMTuningResultScreen : VMAbstractResultScreen
{
    private NDataResults contextResults;
    private ScreenController currentSubView;
    /// <summary>
    /// Set once a NITRO entry has been laid out; later gear entries then step their index back by
    /// one, so nitro does not use up a gear slot.
    /// </summary>
    private bool nitroAlreadyInited;
    /// <summary>
    /// Grade colours applied by SetGrade: grey for no grade, red for over-rev, green for good,
    /// orange for perfect.
    /// </summary>
    private readonly Color colorNA = new Color(100f / 255f, 100f / 255f, 100f / 255f, 1f);
    private readonly Color colorBad = new Color(255f / 255f, 0f / 255f, 0f / 255f, 1f);
    private readonly Color colorGood = new Color(115f / 255f, 245f / 255f, 70f / 255f, 1f);
    private readonly Color colorPerfect = new Color(255f / 255f, 160f / 255f, 0f / 255f, 1f);
    /// <summary>
    /// Vertical offset shared by every distance marker.
    /// </summary>
    private readonly int distancesYPos = -50;
    /// <summary>
    /// Length of the race line in layout units; marker and shift x positions are a fraction of the
    /// race multiplied by this value.
    /// </summary>
    private const int ConstLineLength = 1522;
    [Inject] private CarAssetManager carAssetManager;

    protected override void OnStart()
    {
        // The context is fetched and set on the root first, since every later step writes into it.
        contextResults = N2ORootContext.GetContext<NDataResults>();
        N2ORootContext.FirstInstance.SetContext(contextResults);

        LoadCarThumbnails();

        // Marks the context as showing statistics rather than results; Winner comes from
        // playerStatistics and NewRecord is cleared.
        contextResults.IsResults = false;
        contextResults.IsStats = true;
        contextResults.Winner = playerStatistics.Winner;
        contextResults.NewRecord = false;
        contextResults.PlayerData.PlayerTime = playerStatistics.ClientTime.ToLocalizedSec(3, false);
        contextResults.OpponentData.PlayerTime = opponentStatistics.ClientTime.ToLocalizedSec(3, false);

        // RaceStats needs race details and an engine that is neither blown nor stalled, and a
        // blown engine is checked before a stalled one. If no branch matches, StateString keeps
        // whatever value the context already held.
        if (contextResults.RaceDetails != null && !contextResults.EngineBlown && !contextResults.EngineStalled)
        {
            contextResults.StateString = "RaceStats";
        }
        else if (contextResults.EngineBlown)
        {
            contextResults.StateString = "EngineBlown";
        }
        else if (contextResults.EngineStalled)
        {
            contextResults.StateString = "EngineStalled";
        }

        SetPlayerData();
        SetOpponentData();

        ShowDistances();

        // Acceleration labels follow the unit option, using the metric keys when Options.IsMetric
        // is set.
        contextResults.Label60Accel = Localization.Get(Options.IsMetric ? "carAccelerationTime-metric" : "carAccelerationTime");
        contextResults.Label100Accel = Localization.Get(Options.IsMetric ? "carAccelerationTime100-metric" : "carAccelerationTime100");

        // Called last so the subscreen opens with the context fully filled.
        OnStateChanged();
    }

    /// <summary>
    /// Closes the subscreen first, then this screen; the Garage scene load sits in the close
    /// callback, so it runs only after this screen has closed.
    /// </summary>
    public override void OnBackPressed()
    {
        currentSubView.CloseScreen();
        CloseScreen(delegate
        {
            uiManager.LoadScene<TuningScreenController>("Garage");
        });
    }

    private void LoadCarThumbnails()
    {
        Texture2D icon = carAssetManager.LoadLargeThumbnail(playerStatistics.PlayerCar);
        contextResults.PlayerData.PlayerCarThumbnailProperty.SetValue(icon);
    }

    /// <summary>
    /// Opens the subscreen for the current StateString. If one is already open, the new one opens
    /// only in the old one's close callback, so the two do not overlap. An unknown state leaves the
    /// current subscreen as it is.
    /// </summary>
    private void OnStateChanged()
    {
        Type subscreenType = GetSubscreenType(contextResults.StateString);

        if (subscreenType != null)
        {
            if (currentSubView != null)
            {
                currentSubView.CloseScreen(delegate
                {
                    currentSubView = uiManager.Open(subscreenType);
                });
            }
            else
            {
                currentSubView = uiManager.Open(subscreenType);
            }
        }
    }

    /// <summary>
    /// Maps the three known state strings to subscreen types; any other string gives null, which
    /// OnStateChanged ignores.
    /// </summary>
    private Type GetSubscreenType(string stateString)
    {
        switch (stateString)
        {
            case "EngineBlown":
                return typeof(VMResultScreenEngineBlown);

            case "EngineStalled":
                return typeof(VMResultScreenEngineStalled);

            case "RaceStats":
                return typeof(VMResultScreenStats);
        }
        return null;
    }

    private void SetPlayerData()
    {
        // Name, clan logo and car come from the local profile, not from the statistics.
        contextResults.PlayerData.PlayerName = Settings.Profile.Username;
        bool isPlayerInClan = Settings.Profile.IsClanMember;
        // Clan members get a logo sprite name built from their clan value, as logo<clan>-small;
        // others get a fixed default logo.
        contextResults.PlayerData.PlayerClanLogo = isPlayerInClan ? "logo" + Settings.Profile.Clan + "-small" : "adevault-clanlogo-small";
        contextResults.PlayerData.PlayerCar = Settings.Profile.PlayerCars.CurrentCar.ModelName;

        FullPlayerStatistics stats = playerStatistics;
        // Reaction time shows only when above 0, and the 60 and 100 acceleration times only when
        // above 1; otherwise the localized N/A text is shown.
        contextResults.PlayerData.PlayerReactionTimeProperty.SetValue(stats.ReactionTime > 0 ? stats.ReactionTime.ToLocalizedSec(3, false) : Localization.Get("labelNA"));
        contextResults.PlayerData.Player60AccelTimeProperty.SetValue(stats.Time60 > 1 ? stats.Time60.ToLocalizedSec(3, false) : Localization.Get("labelNA"));
        contextResults.PlayerData.Player100AccelTimeProperty.SetValue(stats.Time100 > 1 ? stats.Time100.ToLocalizedSec(3, false) : Localization.Get("labelNA"));
        contextResults.PlayerData.PlayerTopSpeedProperty.SetValue(stats.TopSpeed.ToLocalizedSpeed(3, false));

        // Test drives take the race distance from RaceDriver.RacerStatistics, and other races take
        // it from playerStatistics.
        Model.Distance resultDistance = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
        Model.Distance[] distances = GetSubDistancesByDistance(resultDistance);
        // The 60ft, 330ft and quarter-mile fields hold whichever three checkpoints
        // GetSubDistancesByDistance returned; for a quarter-mile race these are 165ft, 330ft and
        // 1/8 mile.
        contextResults.PlayerData.Player60ftTime = stats.GetDistanceDataTimeString(distances[0]);
        contextResults.PlayerData.Player330ftTime = stats.GetDistanceDataTimeString(distances[1]);
        contextResults.PlayerData.Player14MileTime = stats.GetDistanceDataTimeString(distances[2]);

        // SetOpponentData later writes these three labels again, from the same race distance.
        contextResults.LabelDistance1 = distances[0].Localize();
        contextResults.LabelDistance2 = distances[1].Localize();
        contextResults.LabelDistance3 = distances[2].Localize();

        // The launch row comes from the first switch entry in test drives and from the DISTANCE_0
        // entry otherwise. It is pinned at the start of the line with position label 00.
        SwitchData switchData = contextResults.TestDrive ? RaceDriver.RacerStatistics.SwitchDataList[0] : playerStatistics.DistanceData[Model.Distance.DISTANCE_0];
        if (switchData != null)
        {
            SetGrade(switchData.Grade, contextResults.PlayerShifts.Gear1);

            contextResults.PlayerShifts.Gear1.RPM = switchData.Rpm.ToLocalizedRPM();
            contextResults.PlayerShifts.Gear1.Visibility = true;
            contextResults.PlayerShifts.Gear1.Position = "00";
            contextResults.PlayerShifts.Gear1.AnchorPosition = new Vector3(0, 12.5f, 0);
        }

        List<SwitchData> switchDataList = contextResults.TestDrive
                                              ? RaceDriver.RacerStatistics.SwitchDataList
                                              : playerStatistics.SwitchDataList;
        int switchIndex = 0;
        // Only GEAR and NITRO entries get rows. switchIndex counts both kinds, which is why Init
        // steps gear indexes back after a nitro entry.
        foreach (SwitchData data in switchDataList)
        {
            if (data.Type == SwitchType.GEAR || data.Type == SwitchType.NITRO)
            {
                Init(contextResults.PlayerShifts, data, switchIndex, true);
                switchIndex++;
            }
        }
        contextResults.PlayerShifts.EnableAutoCenterProperty.SetValue(true);
    }

    /// <summary>
    /// Fills the opponent's figures the same way as the player's, with the same N/A thresholds and
    /// checkpoints, but sets no name, car or shift rows.
    /// </summary>
    private void SetOpponentData()
    {
        FullStatistics stats = opponentStatistics;
        contextResults.OpponentData.PlayerReactionTimeProperty.SetValue(stats.ReactionTime > 0 ? stats.ReactionTime.ToLocalizedSec(3, false) : Localization.Get("labelNA"));
        contextResults.OpponentData.Player60AccelTimeProperty.SetValue(stats.Time60 > 1 ? stats.Time60.ToLocalizedSec(3, false) : Localization.Get("labelNA"));
        contextResults.OpponentData.Player100AccelTimeProperty.SetValue(stats.Time100 > 1 ? stats.Time100.ToLocalizedSec(3, false) : Localization.Get("labelNA"));
        contextResults.OpponentData.PlayerTopSpeedProperty.SetValue(stats.TopSpeed.ToLocalizedSpeed(3, false));

        Model.Distance resultDistance = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;

        Model.Distance[] distances = GetSubDistancesByDistance(resultDistance);
        contextResults.OpponentData.Player60ftTime = stats.GetDistanceDataTimeString(distances[0]);
        contextResults.OpponentData.Player330ftTime = stats.GetDistanceDataTimeString(distances[1]);
        contextResults.OpponentData.Player14MileTime = stats.GetDistanceDataTimeString(distances[2]);

        contextResults.LabelDistance1 = distances[0].Localize();
        contextResults.LabelDistance2 = distances[1].Localize();
        contextResults.LabelDistance3 = distances[2].Localize();
    }

    /// <summary>
    /// Returns three checkpoints shorter than the race, in increasing order. Any distance other
    /// than 1, 1/2 or 1/4 mile, such as 1/8 mile, gets 60ft, 165ft and 330ft.
    /// </summary>
    private Model.Distance[] GetSubDistancesByDistance(Model.Distance distance)
    {
        if (distance == Model.Distance.DISTANCE_1)
        {
            return new[] {Model.Distance.DISTANCE_1_8, Model.Distance.DISTANCE_1_4, Model.Distance.DISTANCE_1_2};
        }
        if (distance == Model.Distance.DISTANCE_1_2)
        {
            return new[] {Model.Distance.DISTANCE_330FT, Model.Distance.DISTANCE_1_8, Model.Distance.DISTANCE_1_4};
        }
        if (distance == Model.Distance.DISTANCE_1_4)
        {
            return new[] {Model.Distance.DISTANCE_165FT, Model.Distance.DISTANCE_330FT, Model.Distance.DISTANCE_1_8};
        }
        return new[] {Model.Distance.DISTANCE_60FT, Model.Distance.DISTANCE_165FT, Model.Distance.DISTANCE_330FT};
    }

    /// <summary>
    /// Lays out one GEAR or NITRO row. Trace GEAR, NITRO, GEAR with indexes 0, 1 and 2: the first
    /// gear goes to Gear2 and is labelled 01. The nitro sets the flag and is labelled 02. The last
    /// gear steps back to index 1, goes to Gear3 and is labelled 1 + 2 = 03, so the labels follow
    /// list order.
    /// </summary>
    private void Init(NDataPlayerGearShifts player, SwitchData switchData, int index, bool isPlayer)
    {
        NDataGearShiftingStats gearStat = player.Nitro;
        bool isNitro = (switchData.Type == SwitchType.NITRO);
        if (!isNitro)
        {
            if (nitroAlreadyInited)
            {
                index--;
            }
            gearStat = GetGearStat(player, index);
            SetGrade(switchData.Grade, gearStat);
        }
        else
        {
            nitroAlreadyInited = true;
            // Nitro bar width is half the line length times LengthPercents; for example, 0.2 gives
            // 1522 * 0.2 / 2 = 152.2.
            gearStat.Nitro = new Vector3(ConstLineLength * switchData.LengthPercents / 2, 1, 1);
        }

        gearStat.Visibility = true;
        gearStat.Position = "0" + (index + (!isNitro && nitroAlreadyInited ? 2 : 1));

        // Player gears use y 12.5 and player nitro -18; the other side uses -12.5 and -41.8.
        float yPos = (isPlayer ? (isNitro ? -18 : 12.5f) : (isNitro ? -41.8f : -12.5f));
        // x is the entry's relative position along the line; for example, 0.5 gives 761.
        gearStat.AnchorPosition = new Vector3(ConstLineLength * switchData.RelativePosition, yPos, 0);

        SetStats(switchData, gearStat);
    }

    /// <summary>
    /// Gear indexes 0 to 6 map to Gear2 through Gear8, since Gear1 holds the launch row; any other
    /// index falls back to the Nitro slot.
    /// </summary>
    private NDataGearShiftingStats GetGearStat(NDataPlayerGearShifts player, int index)
    {
        switch (index)
        {
            case 0:
                return player.Gear2;
            case 1:
                return player.Gear3;
            case 2:
                return player.Gear4;
            case 3:
                return player.Gear5;
            case 4:
                return player.Gear6;
            case 5:
                return player.Gear7;
            case 6:
                return player.Gear8;
            default:
                return player.Nitro;
        }
    }

    /// <summary>
    /// Starts from the N/A colour and text, then overrides them for BAD (over-rev label), GOOD and
    /// PERFECT; any other grade keeps N/A.
    /// </summary>
    private void SetGrade(Grade grade, NDataGearShiftingStats gearStat)
    {
        gearStat.Color = colorNA;
        gearStat.Grade = Localization.Get("labelNA");

        switch (grade)
        {
            case Grade.BAD:
                gearStat.Color = colorBad;
                gearStat.Grade = Localization.Get("labelOverRevStat");
                break;

            case Grade.GOOD:
                gearStat.Color = colorGood;
                gearStat.Grade = Localization.Get("labelGood");
                break;

            case Grade.PERFECT:
                gearStat.Color = colorPerfect;
                gearStat.Grade = Localization.Get("labelPerfect");
                break;
        }
    }

    private void SetStats(SwitchData switchData, NDataGearShiftingStats gearStat)
    {
        // Rounds to two decimals before formatting: 12.3456 * 100 = 1234.56, which rounds to 1235
        // and divides back to 12.35. Speed is rounded the same way.
        float time = (Mathf.Round(switchData.Time * 100)) / 100;
        gearStat.Time = time.ToLocalizedSec(2, true);
        var speed = (Mathf.Round(switchData.Speed * 100)) / 100;
        gearStat.Speed = speed.ToLocalizedSpeed(2, true);
        gearStat.RPM = switchData.Rpm.ToLocalizedRPM();
    }

    /// <summary>
    /// Places the distance markers for the race length; a distance not listed leaves them as they
    /// were.
    /// </summary>
    private void ShowDistances()
    {
        Model.Distance resultDistance = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
        switch (resultDistance)
        {
            case Model.Distance.DISTANCE_1:
                Set1MileDistances(resultDistance.Meters());
                break;
            case Model.Distance.DISTANCE_1_2:
                Set12MileDistances(resultDistance.Meters());
                break;
            case Model.Distance.DISTANCE_1_4:
                Set14MileDistances(resultDistance.Meters());
                break;
            case Model.Distance.DISTANCE_1_8:
                Set18MileDistances(resultDistance.Meters());
                break;
        }
    }

    /// <summary>
    /// Each marker's x is 1522 times its distance over the race distance, so the race's own
    /// distance lands at 1522, the end of the line; here that is the 1-mile marker.
    /// </summary>
    private void Set1MileDistances(float dist)
    {
        float pos = ConstLineLength * (Model.Distance.DISTANCE_1_8.Meters() / dist);
        contextResults.Distance18PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance1000VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1000FT.Meters() / dist);
        contextResults.Distance1000PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance14VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_4.Meters() / dist);
        contextResults.Distance14PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance12VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_2.Meters() / dist);
        contextResults.Distance12PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance1VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1.Meters() / dist);
        contextResults.Distance1PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
    }

    /// <summary>
    /// Same scaling for a half-mile race, from 330ft up to the 1/2-mile marker at the end of the
    /// line.
    /// </summary>
    private void Set12MileDistances(float dist)
    {
        contextResults.Distance330VisibilityProperty.SetValue(true);
        float pos = ConstLineLength * (Model.Distance.DISTANCE_330FT.Meters() / dist);
        contextResults.Distance330PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_8.Meters() / dist);
        contextResults.Distance18PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance1000VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1000FT.Meters() / dist);
        contextResults.Distance1000PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance14VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_4.Meters() / dist);
        contextResults.Distance14PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance12VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_2.Meters() / dist);
        contextResults.Distance12PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
    }

    /// <summary>
    /// Same scaling for a quarter-mile race, from 165ft up to the 1/4-mile marker at the end of the
    /// line.
    /// </summary>
    private void Set14MileDistances(float dist)
    {
        contextResults.Distance165VisibilityProperty.SetValue(true);
        float pos = ConstLineLength * (Model.Distance.DISTANCE_165FT.Meters() / dist);
        contextResults.Distance165PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance330VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_330FT.Meters() / dist);
        contextResults.Distance330PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_8.Meters() / dist);
        contextResults.Distance18PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance1000VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1000FT.Meters() / dist);
        contextResults.Distance1000PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance14VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_4.Meters() / dist);
        contextResults.Distance14PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
    }

    /// <summary>
    /// Same scaling for an eighth-mile race, from 60ft up to the 1/8-mile marker at the end of the
    /// line.
    /// </summary>
    private void Set18MileDistances(float dist)
    {
        contextResults.Distance60VisibilityProperty.SetValue(true);
        float pos = ConstLineLength * (Model.Distance.DISTANCE_60FT.Meters() / dist);
        contextResults.Distance60PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance165VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_165FT.Meters() / dist);
        contextResults.Distance165PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        contextResults.Distance330VisibilityProperty.SetValue(true);
        pos = ConstLineLength * (Model.Distance.DISTANCE_330FT.Meters() / dist);
        contextResults.Distance330PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
        pos = ConstLineLength * (Model.Distance.DISTANCE_1_8.Meters() / dist);
        contextResults.Distance18PositionProperty.SetValue(new Vector3(pos, distancesYPos, 0f));
    }
}
