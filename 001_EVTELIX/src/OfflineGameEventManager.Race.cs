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
    internal const int RecordedStartTick = 150;

    /// <summary>
    /// The picked prepared opponent's game (prepared now when none is): its car and name, over the
    /// event's distance, with the recording the AI replays, and what the race costs.
    /// </summary>
    protected override void RequestRaceStart(GameEvent gameEvent, Action<RaceStartResponse> onSuccess, Action<Exception> onFailure)
    {
        if (gameEvent.GetOpponentCar() == null)
        {
            // A race started unprepared: the opponents are picked first, as a prepare picks them.
            RequestRacePrepare(gameEvent, prepared =>
            {
                gameEvent.SetRacePrepareResponse(prepared);
                RequestRaceStart(gameEvent, onSuccess, onFailure);
            }, onFailure);
            return;
        }
        ShortOpponentGame picked = gameEvent.GetShortOpponentGame(gameEvent.OpponentIndex);
        OpponentCar opponentCar = gameEvent.GetOpponentCar();
        var opponentGame = new OpponentGame
        {
            RaceDetails = RecordRun(new PlayerCar(settings.Cars, opponentCar).Details, gameEvent.CurrentDistance),
            OpponentCar = opponentCar,
            Opponent = picked != null ? picked.Opponent : new Opponent { Name = "Opponent" }
        };
        // The signed record of the race started: what it pays, no car boosters taken.
        var raceCache = new RaceCache { Timestamp = settings.CurrentServerTimestamp, FundsAward = RaceFunds };
        onSuccess(new RaceStartResponse { OpponentGame = opponentGame, RepairCost = CrashRepairCost, MaintenanceCost = MaintenanceCost,
            RaceCacheSigned = new RaceCacheSigned { RaceCache = N2O.Util.Serialization.WriteCompactThrift(raceCache) } });
    }

    /// <summary>
    /// The server's record of an underground challenge goes on with each race: a win moves it to the
    /// next stage, a loss costs an attempt. Won through, it is completed and its awards carry the
    /// stage prizes; out of attempts, its awards carry the prizes of the stages won and a new
    /// challenge stands in its place.
    /// </summary>
    public override void EndRace(GameEvent gameEvent, RaceDetails details, Action onSuccess, Action onFailure, bool cheatWin, bool disqualified)
    {
        base.EndRace(gameEvent, details, () =>
        {
            if (gameEvent.Type == EventType.UNDERGROUND_CHALLENGE)
                GoOnUnderground(gameEvent.Thrift, details, gameEvent.GetOpponentGame().RaceDetails.RaceTime, disqualified, gameEvent.RaceEndResponse.Awards);
            if (gameEvent.Type == EventType.CLAN_TOURNAMENT)
                GoOnClubRace(gameEvent);
            onSuccess.Fire();
        }, onFailure, cheatWin, disqualified);
    }

    private static void GoOnUnderground(Event challenge, RaceDetails details, int opponentTime, bool disqualified, RaceAwards awards)
    {
        bool won = details != null && !details.Dnf && !details.EngineBlown && !disqualified && (opponentTime <= 0 || details.RaceTime < opponentTime);
        challenge.State = EventState.STARTED;
        if (won)
        {
            challenge.WinsCount++;
            challenge.Race++;
        }
        else
        {
            challenge.Loss++;
            challenge.AttemptsLeft--;
        }
        int prize = 0;
        for (int stage = 0; stage < challenge.WinsCount; stage++)
            prize += challenge.StagePrizes[stage].Amount;
        if (challenge.WinsCount >= challenge.RaceCount)
        {
            challenge.State = EventState.COMPLETED;
            awards.Prize = new Prize { Amount = prize };
        }
        else if (challenge.AttemptsLeft <= 0)
        {
            awards.Prize = new Prize { Amount = prize };
            challenge.State = EventState.ASSIGNED;
            challenge.Race = challenge.WinsCount = challenge.Loss = 0;
            challenge.AttemptsLeft = challenge.LossCount;
        }
    }

    /// <summary>
    /// The race club (of the daily event group) goes on with each race, won or lost; its set run,
    /// it is done for the day: completed until the next day of the server's clock, when the events
    /// load it anew (RequestEvents), unless the crew's promoter brings it back sooner.
    /// </summary>
    private void GoOnClubRace(GameEvent club)
    {
        club.Race++;
        club.State = club.Race < club.RaceCount ? EventState.STARTED : EventState.COMPLETED;
        if (club.IsCompleted())
            club.NextActivationTime = settings.CurrentServerTime.Date.AddDays(1);
    }

    /// <summary>
    /// The recorded run of a racer who shifts on time (RecordShifts) from the recorded start, with
    /// the time it makes over the distance.
    /// </summary>
    internal static RaceDetails RecordRun(CarDetails car, Distance distance)
    {
        List<int> shifts = RecordShifts(car);
        return new RaceDetails { Distance = distance, RaceStartTick = RecordedStartTick, StartTick = RecordedStartTick, GearFrames = shifts, RaceTime = RecordTime(car.ToCarDesc(), shifts, distance.Meters()) };
    }

    /// <summary>
    /// The time (ms) a run takes over the metres given, tick by tick as the car's physics drives it:
    /// in the gear its shifts have put it in, at full power (the torque curve less the engine's
    /// friction, cut at the rev limiter, through the transmission's losses, as far as the tyres'
    /// grip lets it pull), against the air's drag and the tyres' rolling resistance.
    /// </summary>
    private static int RecordTime(CarDesc car, List<int> shifts, float meters)
    {
        float radius = car.rearTyre.discDiam * 0.0127f + car.rearTyre.width * 0.001f * car.rearTyre.profile * 0.01f;
        float mass = car.weight.mass > 0f ? car.weight.mass : 1300f;
        float efficiency = (1f - car.transmission.transmissionLossCoef) * (1f - car.transmission.diffLossCoef);
        float speed = 0f, covered = 0f;
        int gear = 0, tick = 0;
        for (; covered < meters; tick++)
        {
            if (shifts.Contains(tick) && gear + 1 < car.gearBox.gears.Length)
                gear++;
            float ratio = car.gearBox.gears[gear] * car.gearBox.finalDrive / radius;
            float rpm = speed * ratio * 60f / (2f * Mathf.PI);
            float torque = (rpm < car.engine.revLimiter ? TorqueAt(car.engine, rpm) : 0f) - 0.1f * car.engine.maxTorque * (0.2f + 0.8f * Mathf.Clamp01(rpm / car.engine.revLimiter));
            float force = Mathf.Min(torque * ratio * efficiency, mass * 9.81f * 0.5f) - 0.6125f * car.aero.cx * car.aero.sx * speed * speed - 0.012f * mass * 9.81f;
            speed += force / (mass + 0.15f * ratio * ratio) * Time.fixedDeltaTime;
            covered += speed * Time.fixedDeltaTime;
        }
        return Mathf.RoundToInt(tick * Time.fixedDeltaTime * 1000f);
    }

    /// <summary>The engine's torque at an rpm: along its curve (flat past its ends), its peak without one.</summary>
    private static float TorqueAt(CarDesc.EngineDesc engine, float rpm)
    {
        CarDesc.TorqueCurveSample[] curve = engine.torqueCurveSamples;
        int next = Array.FindIndex(curve, sample => sample.rpm >= rpm);
        if (next <= 0)
            return curve.Length == 0 ? engine.maxTorque : curve[next < 0 ? curve.Length - 1 : 0].torque;
        return Mathf.Lerp(curve[next - 1].torque, curve[next].torque, (rpm - curve[next - 1].rpm) / (curve[next].rpm - curve[next - 1].rpm));
    }

    /// <summary>
    /// A racer who shifts on time: the ticks after the start at which the car, at full power, reaches
    /// its shift rpm in each gear (the shift into gear i + 2 at the i-th), its wheels pulling as hard
    /// as the engine's peak torque or the tyres' grip let them.
    /// </summary>
    internal static List<int> RecordShifts(CarDetails car)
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
