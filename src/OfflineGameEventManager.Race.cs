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

    [Inject]
    private CarFactory carFactory;

    /// <summary>
    /// The picked prepared opponent's game (prepared now when none is): its car and name, over the
    /// event's distance, with the recording the AI replays, and what the race costs.
    /// </summary>
    protected override void RequestRaceStart(GameEvent gameEvent, Action<RaceStartResponse> onSuccess, Action<Exception> onFailure)
    {
        if (gameEvent.GetOpponentCar() == null)
        {
            // A race started unprepared: the opponents are picked first, as a prepare picks them;
            // a car the event does not admit gets none, and no race.
            RequestRacePrepare(gameEvent, prepared =>
            {
                gameEvent.SetRacePrepareResponse(prepared);
                if (gameEvent.GetOpponentCar() == null)
                    onFailure(new ClientServerException(ResponseError.INVALID_EVENT_STATE));
                else
                    RequestRaceStart(gameEvent, onSuccess, onFailure);
            }, onFailure);
            return;
        }
        ShortOpponentGame picked = gameEvent.GetShortOpponentGame(gameEvent.OpponentIndex);
        OpponentCar opponentCar = gameEvent.GetOpponentCar();
        var opponentGame = new OpponentGame
        {
            RaceDetails = RecordRun(carFactory, new PlayerCar(settings.Cars, opponentCar), gameEvent.CurrentDistance),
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
    /// challenge stands in its place. The career goes on with each win (GoOnCareer).
    /// </summary>
    public override void EndRace(GameEvent gameEvent, RaceDetails details, Action onSuccess, Action onFailure, bool cheatWin, bool disqualified)
    {
        base.EndRace(gameEvent, details, () =>
        {
            int opponentTime = gameEvent.GetOpponentGame().RaceDetails.RaceTime;
            bool won = details != null && !details.Dnf && !details.EngineBlown && !disqualified && (opponentTime <= 0 || details.RaceTime < opponentTime);
            if (gameEvent.Type == EventType.UNDERGROUND_CHALLENGE)
                GoOnUnderground(gameEvent.Thrift, won, gameEvent.RaceEndResponse.Awards);
            if (gameEvent.Type == EventType.CLAN_TOURNAMENT)
                GoOnClubRace(gameEvent);
            if (gameEvent.Type == EventType.CAREER && won)
                GoOnCareer(gameEvent);
            onSuccess.Fire();
        }, onFailure, cheatWin, disqualified);
    }

    private static void GoOnUnderground(Event challenge, bool won, RaceAwards awards)
    {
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
    /// A won career race moves the server's record of it to the stage's next race; after the
    /// stage's last, to the first race of the profile's next career stage, whose classes the events
    /// name when loaded again (RequestEvents), the last stage's prepared opponents dropped.
    /// </summary>
    private void GoOnCareer(GameEvent career)
    {
        if (++career.Race < career.RaceCount)
            return;
        career.Race = 0;
        settings.Profile.CareerStage++;
        settings.Profile.UserCareerStage++;
        career.InvalidateRacePrepareResponse();
        IsEventsShouldRefresh = true;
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
    internal static RaceDetails RecordRun(CarFactory carFactory, PlayerCar car, Distance distance)
    {
        var run = new RaceDetails { Distance = distance, RaceStartTick = RecordedStartTick, StartTick = RecordedStartTick, GearFrames = RecordShifts(car.Details) };
        run.RaceTime = RecordTime(carFactory, car, run);
        return run;
    }

    /// <summary>
    /// The time (ms) the run takes over its distance, as a drag race drives the opponent's car
    /// (TwoCarRace): the car built for the race, launched at the recorded start with the AI
    /// replaying the run, the physics ticked until its front crosses the line.
    /// </summary>
    private static int RecordTime(CarFactory carFactory, PlayerCar playerCar, RaceDetails run)
    {
        CarDragRace car = carFactory.Car().WithSurface(Surface.ASPHALT).For(playerCar).SetOpponent(opponent: true).Create<CarDragRace>();
        car.SetStartPosition(Vector3.zero);
        car.StartEngine();
        AiController ai = car.gameObject.AddComponent<AiEventController>();
        ai.SetRaceData(run);
        int tick = 0;
        for (; car.FrontLocator.position.x < run.Distance.Meters(); tick++)
        {
            car.UpdateAccelarationAndTractionControl(tick);
            if (tick == RecordedStartTick)
                car.StartAcceleration();
            ai.FixedTick(tick);
            CarX.Simulator.Instance.FixedTick();
        }
        UnityEngine.Object.DestroyImmediate(car.gameObject);
        // The race's time of the tick whose step crossed the line.
        return Mathf.RoundToInt((tick - 1 - RecordedStartTick) * Time.fixedDeltaTime * 1000f);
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
