using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The event manager of offline mode: it makes up the events the server would assign to a car and
/// the opponents it would offer, from the stock cars in settings. A car keeps its events between
/// loads, as the server keeps its record of them.
/// </summary>
public partial class OfflineGameEventManager : GameEventManager
{
    /// <summary>
    /// The events every car is offered offline, with how many races each set has.
    /// </summary>
    private static readonly Dictionary<EventType, int> OfflineEvents = new Dictionary<EventType, int>
    {
        // A career stage: ten races, the tenth its boss's (CareerView, UITestCareerRaces).
        { EventType.CAREER, 10 },
        { EventType.TRAINING, 1 },
        { EventType.F2F, 1 },
        { EventType.TOURNAMENT, 5 },
        { EventType.SPECIAL_RACE_SET, 5 },
        { EventType.DRIVERS_BATTLE, 5 },
        { EventType.RATING_LADDER, 1 },
        { EventType.CLAN_TOURNAMENT, 1 },
        { EventType.UNDERGROUND_CHALLENGE, 4 },
        { EventType.DRIFT, 1 },
        { EventType.REAL_TIME_SIMPLE, 1 },
        { EventType.SHORT_TERM_LEADERBOARD, 1 },
    };

    /// <summary>
    /// Losses an underground challenge allows.
    /// </summary>
    private const int UndergroundLosses = 3;

    /// <summary>
    /// Funds of the first stage prize of a set; each stage pays this much more than the one before.
    /// </summary>
    private const int StagePrize = 100;

    /// <summary>
    /// Funds a won race pays offline (OfflineClient's race end).
    /// </summary>
    private const int RaceFunds = 100;

    protected override void RequestEvents(PlayerCar playerCar, Action<List<GameEvent>, List<int>> onSuccess, Action<Exception> onFailure)
    {
        var events = new List<GameEvent>();
        foreach (var offlineEvent in OfflineEvents)
        {
            GameEvent held = playerCar.FindEventByType(offlineEvent.Key);
            // A completed event whose next opening has come is opened anew.
            if (held != null && held.IsCompleted() && held.NextActivationTime <= settings.CurrentServerTime)
                held = null;
            events.Add(held ?? new GameEvent(CreateEvent(offlineEvent.Key, offlineEvent.Value)));
        }
        // The career is raced in the classes and tiers of the player's career stage: stage n in
        // the nth car class level from the starter car's (OfflineClient's street compact sports, C),
        // so a new player races the first stage in the car he is given.
        GameEvent career = events.First(e => e.Type == EventType.CAREER);
        career.Thrift.CarClassTierRestrictions = ((CarClassLevel)(settings.Profile.CareerStage + (int)CarClassLevel.C)).ToClassTierKeysList();
        // The events the crew's promoter created for the car stay with it.
        events.AddRange(playerCar.Events.Where(e => !OfflineEvents.ContainsKey(e.Type)));
        onSuccess(events, new List<int>());
    }

    internal static Event CreateEvent(EventType eventType, int raceCount)
    {
        var thrift = new Event
        {
            // One event of each type a car, so the type gives the id.
            Id = (int)eventType + 1,
            Type = eventType,
            State = EventState.ASSIGNED,
            Race = 0,
            RaceCount = raceCount,
            WinsCount = 0,
            Loss = 0,
            Distance = eventType == EventType.UNDERGROUND_CHALLENGE ? Distance.DISTANCE_1_2 : Distance.DISTANCE_1_4,
            RaceTrack = RaceTrack.DragStripV2Day,
            WithTrafficLight = false,
            ParticipationCost = new Price { Amount = 0 },
            // Each stage's prize: its funds and a prize card, blue, the last stage's yellow.
            StagePrizes = Enumerable.Range(1, raceCount).Select(stage => new Prize
            {
                Amount = StagePrize * stage,
                Funds = StagePrize * stage,
                Cards = new List<PrizeCardType> { stage < raceCount ? PrizeCardType.BLUE_CARD : PrizeCardType.YELLOW_CARD }
            }).ToList()
        };
        if (eventType == EventType.UNDERGROUND_CHALLENGE)
        {
            thrift.LossCount = UndergroundLosses;
            thrift.AttemptsLeft = UndergroundLosses;
        }
        // The map presents the short-term leaderboard once with its description (a localization key).
        if (eventType == EventType.SHORT_TERM_LEADERBOARD)
            thrift.Description = "labelShortTermLeaderboardDescription";
        return thrift;
    }

    /// <summary>
    /// One opponent for each race of the set, driving stock cars of the player car's class and tier
    /// (any stock car when none shares them); an underground challenge offers the four rivals its
    /// ready room chooses from. A car outside the event's classes and tiers gets no opponents, only
    /// the restriction it fails.
    /// </summary>
    protected override void RequestRacePrepare(GameEvent gameEvent, Action<RacePrepareResponse> onSuccess, Action<Exception> onFailure)
    {
        var playerCar = settings.Profile.PlayerCars.CurrentCar;
        if (gameEvent.CarClassTierRestrictions != null && !gameEvent.CarClassTierRestrictions.Contains(playerCar.CarClassTier))
        {
            onSuccess(new RacePrepareResponse { EventRestrictionCheckError = new RestrictionError { ErrorCode = RestrictionErrorCode.INVALID_CAR_CLASS_TIER, CarClassTierRestrictions = gameEvent.CarClassTierRestrictions } });
            return;
        }
        var stockCar = playerCar.StockCar;
        var cars = settings.Cars.Where(c => c.Class == stockCar.Class && c.Tier == stockCar.Tier).ToList();
        if (cars.Count == 0)
            cars = settings.Cars.ToList();

        var games = new List<ShortOpponentGame>();
        int count = gameEvent.Type == EventType.UNDERGROUND_CHALLENGE ? 4 : Math.Max(1, gameEvent.RaceCount);
        for (int i = 0; i < count; i++)
        {
            Car car = cars[i % cars.Count];
            games.Add(new ShortOpponentGame
            {
                Opponent = new Opponent { Name = "Opponent " + (i + 1) },
                OpponentCar = new OpponentCar { CarId = car.Id, PotentialRank = playerCar.CarRank },
                Distance = gameEvent.CurrentDistance,
                Underground = gameEvent.Type == EventType.UNDERGROUND_CHALLENGE
            });
        }
        // The signed record of the set's races, and the briefing's award on a win: each pays what the offline race end pays.
        var raceCache = new RaceCache
        {
            Timestamp = settings.CurrentServerTimestamp,
            FundsAward = RaceFunds,
            RaceAwards = games.Select(game => new RaceCacheCostAndAward { FundsAward = RaceFunds }).ToList()
        };
        onSuccess(new RacePrepareResponse
        {
            ShortOpponentGames = new ShortOpponentGames { Games = games },
            FinalFundsAwardOnWin = RaceFunds,
            RaceCacheSigned = new RaceCacheSigned { RaceCache = N2O.Util.Serialization.WriteCompactThrift(raceCache) }
        });
    }
}
