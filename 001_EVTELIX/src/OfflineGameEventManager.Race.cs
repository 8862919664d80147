using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Offline race starts.
/// </summary>
public partial class OfflineGameEventManager
{
    /// <summary>
    /// What a race costs the car offline: its upkeep, and the repair of a crash (the race watches for
    /// crashes when the upkeep is at least twice the repair).
    /// </summary>
    private const int MaintenanceCost = 20;
    private const int CrashRepairCost = 10;

    /// <summary>
    /// The tick the recorded opponent leaves on: the drag races' green light.
    /// </summary>
    private const int RecordedStartTick = 150;

    /// <summary>
    /// The picked prepared opponent's game: its car and name, over the event's distance, with the
    /// recording the AI replays, and what the race costs.
    /// </summary>
    protected override void RequestRaceStart(GameEvent gameEvent, Action<RaceStartResponse> onSuccess, Action<Exception> onFailure)
    {
        ShortOpponentGame picked = gameEvent.GetShortOpponentGame(gameEvent.OpponentIndex);
        OpponentCar opponentCar = gameEvent.GetOpponentCar();
        var opponentGame = new OpponentGame
        {
            RaceDetails = new RaceDetails
            {
                Distance = gameEvent.CurrentDistance,
                RaceStartTick = RecordedStartTick,
                StartTick = RecordedStartTick,
                GearFrames = RecordShifts(new PlayerCar(settings.Cars, opponentCar).Details)
            },
            OpponentCar = opponentCar,
            Opponent = picked != null ? picked.Opponent : new Opponent { Name = "Opponent" }
        };
        onSuccess(new RaceStartResponse { OpponentGame = opponentGame, RepairCost = CrashRepairCost, MaintenanceCost = MaintenanceCost });
    }

    /// <summary>
    /// A racer who shifts on time: the ticks after the start at which the car, at full power, reaches
    /// its shift rpm in each gear (the shift into gear i + 2 at the i-th), its wheels pulling as hard
    /// as the engine's peak torque or the tyres' grip let them.
    /// </summary>
    private static List<int> RecordShifts(CarDetails car)
    {
        var frames = new List<int>();
        float radius = car.TyresRearDiam * 0.0127f + car.TyresRearWidth * 0.001f * (byte)car.TyresRearProfile * 0.01f;
        float mass = car.Mass > 0 ? car.Mass : 1300f;
        float finalDrive = EVTELIX.Upgrades.FromFixedFloat(car.FinalDrive);
        float shiftRpm = car.GearUpRPM > 0 ? car.GearUpRPM : car.RevLimiter * 0.97f;
        float speed = 0f, seconds = 0f;
        for (int gear = 0; gear + 1 < car.Gears.Count; gear++)
        {
            float ratio = EVTELIX.Upgrades.FromFixedFloat(car.Gears[gear]) * finalDrive;
            float shiftSpeed = shiftRpm / ratio * radius * 2f * Mathf.PI / 60f;
            float acceleration = Mathf.Min(car.MaxTorque * ratio / Mathf.Max(radius, 0.1f), mass * 9.81f * 0.5f) / mass;
            seconds += Mathf.Max(shiftSpeed - speed, 0f) / Mathf.Max(acceleration, 0.1f);
            speed = Mathf.Max(speed, shiftSpeed);
            frames.Add(Mathf.RoundToInt(seconds / Time.fixedDeltaTime));
        }
        return frames;
    }
}
