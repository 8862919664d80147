/*
 * Supplies the offline drift setup: CreateDriftConfig gives one dock scene for both dock tracks
 * and an OfflineDriftRaceConfig, which turns the serializable Data defaults into the race config's
 * units. Times given in seconds become integer milliseconds, fractional tunings become fixed-point
 * values through Upgrades.ToFixedFloat, and integer settings are copied as they are.
 */
using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using FintExtensions = Drift.Race.Tracking.Internal.FintExtensions;
using Vector3 = UnityEngine.Vector3;

public class OfflineDriftManager : DriftManager
{
    public OfflineDriftManager()
    {
    }

    /// <summary>
    /// Builds one dock scene (by day and at night) in which the same point serves as both the start point and the
    /// recovery point.
    /// </summary>
    public DriftConfig CreateDriftConfig()
    {
        // The start and recovery lists share this single point object.
        var carStartPoint = CreateCarPoint(DriftRacePointId.POINT_1, new Vector3(-90, 10, -375));
        var scene = new DriftScene()
        {
            BonusPoints = new List<DriftRaceBonusPoint>(),
            CarStartPoints = new List<DriftRaceCarPoint>() { carStartPoint },
            CarRecoveryPoints = new List<DriftRaceCarPoint>() { carStartPoint }
        };

        // Both track keys map to the same scene instance, so a change to it shows on day and night
        // alike.
        var config = new DriftConfig()
        {
            DriftRaceConfig = new OfflineDriftRaceConfig(),
            Scenes = new Dictionary<DriftSceneKey, DriftScene>()
            {
                { 
                    new DriftSceneKey() { RaceTrack = RaceTrack.DockDay },
                    scene
                },
                // The drift briefing's track: the dock at night, laid out as by day.
                { new DriftSceneKey() { RaceTrack = RaceTrack.Dock }, scene }
            }
        };
        return config;
    }

    private static DriftRaceCarPoint CreateCarPoint(DriftRacePointId id, Vector3 position)
    {
        // Rotation is zero and both random spreads are 0, so the point carries no random offset in
        // position or angle.
        var point = new DriftRaceCarPoint()
        {
            Id = id,
            Position = FintExtensions.ToVector3Q(position),
            EulerAngles = FintExtensions.ToVector3Q(Vector3.zero),
            RandomPositionRadius = 0,
            RandomEulerAngleDelta = 0
        };
        return point;
    }
}

public class OfflineDriftRaceConfig : DriftRaceConfig
{
    /// <summary>
    /// The parameterless form uses a fresh Data, so the field defaults below become the race
    /// config.
    /// </summary>
    public OfflineDriftRaceConfig() : this(new Data())
    {
    }

    public OfflineDriftRaceConfig(Data data)
    {
        ScorePenaltyCollisionCooldown = ToMillisecs(data.scorePenaltyCollisionCooldown);
        TotalScoreAccumulationCooldown = ToMillisecs(data.totalScoreAccumulationCooldown);
        DriftMaxCarWheelsAboveRoad = data.driftMaxCarWheelsAboveRoad;
        DriftMinCarSpeed = EVTELIX.Upgrades.ToFixedFloat(data.driftMinCarSpeed);
        DriftMinAngle = data.driftMinAngle;
        DriftScoreCarSpeedMultiplier = EVTELIX.Upgrades.ToFixedFloat(data.driftScoreCarSpeedMultiplier);
        DriftScoreAngleMultiplier = EVTELIX.Upgrades.ToFixedFloat(data.driftScoreAngleMultiplier);
        DriftMinScoreMultiplierTime = ToMillisecs(data.driftMinScoreMultiplierTime);
        DriftDeltaScoreMultiplierCooldown = ToMillisecs(data.driftDeltaScoreMultiplierCooldown);
        DriftDeltaScoreMultiplier = EVTELIX.Upgrades.ToFixedFloat(data.driftDeltaScoreMultiplier);
        DriftMaxScoreMultiplier = EVTELIX.Upgrades.ToFixedFloat(data.driftMaxScoreMultiplier);
        DriftMaxCooldown = ToMillisecs(data.driftMaxCooldown);
        FlightMinTime = ToMillisecs(data.flightMinTime);
        FlightMinCarSpeed = EVTELIX.Upgrades.ToFixedFloat(data.flightMinCarSpeed);
        FlightScoreMultiplier = EVTELIX.Upgrades.ToFixedFloat(data.flightScoreMultiplier);
    }

    /// <summary>
    /// Multiplies by SECS_TO_MILLISECS and truncates through the int cast, so any fraction of a
    /// millisecond is dropped.
    /// </summary>
    private static int ToMillisecs(double secs)
    {
        return (int) (secs * network_driftConstants.SECS_TO_MILLISECS);
    }

    /// <summary>
    /// Plain serializable fields with defaults; cooldowns and times are in seconds until
    /// ToMillisecs converts them, e.g. driftMaxCooldown 0.5 becomes half a second in milliseconds.
    /// </summary>
    [Serializable]
    public class Data
    {
        public float scorePenaltyCollisionCooldown = 1;
        public float totalScoreAccumulationCooldown = 2;
        public int driftMaxCarWheelsAboveRoad = 1;
        public float driftMinCarSpeed = 15;
        public int driftMinAngle = 15;
        public float driftScoreCarSpeedMultiplier = 0.003f;
        public float driftScoreAngleMultiplier = 5;
        public float driftMinScoreMultiplierTime = 0.5f;
        public float driftDeltaScoreMultiplierCooldown = 1.5f;
        public float driftDeltaScoreMultiplier = 0.1f;
        public float driftMaxScoreMultiplier = 2;
        public float driftMaxCooldown = 0.5f;
        public float flightMinTime = 0.5f;
        public float flightMinCarSpeed = 10;
        public float flightScoreMultiplier = 0.8f;
    }
}
