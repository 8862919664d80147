using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// An event on the map for one player car: the server's record of it (Thrift Event) and what the
/// client learns while racing it: the prepare, start and end responses and the distance, opponent
/// and opponent car the player picked.
/// </summary>
public class GameEvent
{
    private Distance? preparedDistance;

    public GameEvent(Event thrift)
    {
        Thrift = thrift;
    }

    public Event Thrift { get; private set; }

    public int Id { get { return Thrift.Id; } }

    public EventType Type { get { return Thrift.Type; } }

    public string Name { get { return Thrift.Name; } }

    public string Description { get { return Thrift.Description; } }

    public EventState State
    {
        get { return Thrift.State; }
        set { Thrift.State = value; }
    }

    /// <summary>
    /// The zero-based race of the set that is raced next.
    /// </summary>
    public int Race
    {
        get { return Thrift.Race; }
        set { Thrift.Race = value; }
    }

    public int RaceCount
    {
        get { return Thrift.RaceCount; }
        set { Thrift.RaceCount = value; }
    }

    /// <summary>
    /// "next race/races", e.g. "2/5"; a finished set shows its last race.
    /// </summary>
    public string RaceCountString { get { return Math.Min(Race + 1, RaceCount) + "/" + RaceCount; } }

    public int RestRacesCount { get { return Math.Max(0, RaceCount - Race); } }

    public int WinsCount { get { return Thrift.WinsCount; } }

    /// <summary>
    /// Losses so far; LossCount is how many losses the event allows.
    /// </summary>
    public int Loss
    {
        get { return Thrift.Loss; }
        set { Thrift.Loss = value; }
    }

    public int LossCount
    {
        get { return Thrift.LossCount; }
        set { Thrift.LossCount = value; }
    }

    public Distance Distance { get { return Thrift.Distance; } }

    /// <summary>
    /// The distance the player chose where the event lets them; null keeps the event's own.
    /// </summary>
    public Distance? ManualDistance { get; set; }

    /// <summary>
    /// An opponent car set by the client in place of the one the server picks.
    /// </summary>
    public OpponentCar ManualOpponentCar { get; set; }

    public RaceTrack RaceTrack { get { return Thrift.RaceTrack; } }

    public bool WithTrafficLight { get { return Thrift.WithTrafficLight; } set { Thrift.WithTrafficLight = value; } }

    public int RaceBet { get { return Thrift.RaceBet; } }

    public bool HaveBet { get { return RaceBet > 0; } }

    public Price ParticipationCost { get { return Thrift.ParticipationCost; } }

    public List<Prize> StagePrizes { get { return Thrift.StagePrizes; } }

    public List<CarClassTier> CarClassTierRestrictions { get { return Thrift.CarClassTierRestrictions; } }

    public RestrictionError RestrictionError { get { return Thrift.RestrictionError; } }

    public int AttemptsLeft { get { return Thrift.AttemptsLeft; } }

    /// <summary>
    /// When a completed event opens again (UTC); null when the server gave no time.
    /// </summary>
    public DateTime? NextActivationTime
    {
        get { return Thrift.__isset.nextActivationTime ? Thrift.NextActivationTime.FromUnixTimestamp() : (DateTime?)null; }
        set
        {
            if (value == null)
                Thrift.__isset.nextActivationTime = false;
            else
                Thrift.NextActivationTime = value.Value.ToUnixTimestamp();
        }
    }

    /// <summary>
    /// Events that are not completed can be raced.
    /// </summary>
    public bool IsRaceable { get { return State != EventState.COMPLETED; } }

    public bool IsCompleted()
    {
        return State == EventState.COMPLETED;
    }

    #region Race responses

    /// <summary>
    /// The opponents offered for the event, from the last prepare.
    /// </summary>
    public RacePrepareResponse RacePrepareResponse { get; private set; }

    public RaceStartResponse RaceStartResponse { get; set; }

    public RaceEndResponse RaceEndResponse { get; set; }

    /// <summary>
    /// The opponent the player picked among the prepared ones.
    /// </summary>
    public int OpponentIndex { get; set; }

    public int OpponentsCount
    {
        get
        {
            var games = RacePrepareResponse != null && RacePrepareResponse.ShortOpponentGames != null ? RacePrepareResponse.ShortOpponentGames.Games : null;
            return games != null ? games.Count : 0;
        }
    }

    /// <summary>
    /// Keeps a prepare response for the distance it was made for.
    /// </summary>
    public void SetRacePrepareResponse(RacePrepareResponse response)
    {
        RacePrepareResponse = response;
        preparedDistance = CurrentDistance;
    }

    /// <summary>
    /// Drops the prepare response, so the next race prepares again.
    /// </summary>
    public void InvalidateRacePrepareResponse()
    {
        RacePrepareResponse = null;
        preparedDistance = null;
    }

    /// <summary>
    /// The distance raced now: the chosen one, else the event's.
    /// </summary>
    public Distance CurrentDistance { get { return ManualDistance ?? Distance; } }

    /// <summary>
    /// A prepare response is valid while it is held and was made for the distance chosen now.
    /// </summary>
    public bool IsRacePrepareResponseValid()
    {
        return RacePrepareResponse != null && preparedDistance == CurrentDistance;
    }

    /// <summary>
    /// Drops a prepare response made for another distance than the one chosen now, so the next
    /// race prepares again.
    /// </summary>
    public void CheckAndResetPrepare()
    {
        if (!IsRacePrepareResponseValid())
            InvalidateRacePrepareResponse();
    }

    /// <summary>
    /// The race being run is the event's last one.
    /// </summary>
    public bool IsLastRace()
    {
        return Race + 1 >= RaceCount;
    }

    /// <summary>
    /// In a drivers battle both racers drive the same car, the opponent's.
    /// </summary>
    public bool UseOpponentCar { get { return Type == EventType.DRIVERS_BATTLE; } }

    /// <summary>
    /// The car boosters the player took into the race started last (as its signed race cache
    /// holds them), none before a start.
    /// </summary>
    public Thrift.Collections.THashSet<CarBooster> UseCarBoosters
    {
        get
        {
            var cache = RaceStartResponse != null && RaceStartResponse.RaceCacheSigned != null ? RaceStartResponse.RaceCacheSigned.RaceCacheObject : null;
            return cache != null && cache.__isset.useCarBoosters ? cache.UseCarBoosters : new Thrift.Collections.THashSet<CarBooster>();
        }
    }

    public string GetPrepareValidnessLogString()
    {
        if (RacePrepareResponse == null)
            return "no prepare response";
        return "prepared for " + preparedDistance + ", distance now " + CurrentDistance;
    }

    /// <summary>
    /// The prepared opponent at this index, or null when there is none.
    /// </summary>
    public ShortOpponentGame GetShortOpponentGame(int index)
    {
        var games = RacePrepareResponse != null && RacePrepareResponse.ShortOpponentGames != null ? RacePrepareResponse.ShortOpponentGames.Games : null;
        return games != null && index >= 0 && index < games.Count ? games[index] : null;
    }

    /// <summary>
    /// The car of the opponent raced next: the client's own choice, else the picked prepared one.
    /// </summary>
    public OpponentCar GetOpponentCar()
    {
        if (ManualOpponentCar != null)
            return ManualOpponentCar;
        var game = GetShortOpponentGame(OpponentIndex);
        return game != null ? game.OpponentCar : null;
    }

    /// <summary>
    /// The opponent's recorded race, sent with the race start.
    /// </summary>
    public OpponentGame GetOpponentGame()
    {
        return RaceStartResponse != null ? RaceStartResponse.OpponentGame : null;
    }

    #endregion

    /// <summary>
    /// The consumables won at this stage of the set, none when it has no prize.
    /// </summary>
    public Dictionary<Consumable, int> GetConsumablesPrize(int stage)
    {
        var result = new Dictionary<Consumable, int>();
        if (StagePrizes == null || stage < 0 || stage >= StagePrizes.Count || StagePrizes[stage].Consumables == null)
            return result;
        foreach (var prize in StagePrizes[stage].Consumables)
        {
            int amount;
            result.TryGetValue(prize.Consumable, out amount);
            result[prize.Consumable] = amount + prize.Amount;
        }
        return result;
    }

    #region Team tournament

    private TeamTournamentInfo TeamTournament { get { return Thrift.TeamTournamentInfo ?? new TeamTournamentInfo(); } }

    public TeamTournamentInfo TeamEventInfo { get { return TeamTournament; } }

    public TeamEventRestrictions TeamEventRestrictions { get { return TeamTournament.Restrictions; } }

    public List<CarClassTier> TeamEventRequireClasses
    {
        get { return TeamEventRestrictions != null && TeamEventRestrictions.CarClassTiers != null ? TeamEventRestrictions.CarClassTiers.ToList() : null; }
    }

    public int TeamEventRequireCarId
    {
        get { return TeamEventRestrictions != null ? TeamEventRestrictions.CarModel : 0; }
    }

    public TeamEventStage TeamEventCurrentDay { get { return TeamTournament.CurrentDay; } }

    public int TeamEventStartTime { get { return TeamTournament.StartTime; } }

    public int TeamEventTeamsRegistered { get { return TeamTournament.Registered != null ? TeamTournament.Registered.Teams : 0; } }

    public int TeamEventUsersRegistered { get { return TeamTournament.Registered != null ? TeamTournament.Registered.Users : 0; } }

    public int TeamEventMembersRegistered { get { return TeamTournament.Registered != null ? TeamTournament.Registered.TeamMembers : 0; } }

    public int CollectedTeamPoints { get { return TeamTournament.Registered != null ? TeamTournament.Registered.TeamPoints : 0; } }

    /// <summary>
    /// The server is between two tournament days and takes no races.
    /// </summary>
    public bool TeamTournamentInIntermediateState { get { return TeamTournament.IntermediateState; } }

    public int CompleteRacesCount { get { return TeamTournament.CompleteRacesCount; } }

    /// <summary>
    /// The wins still needed to finish the tournament day: one for each race of the day not won.
    /// </summary>
    public int GetRestWinsCount(EVTELIX.Settings settings)
    {
        return Math.Max(0, RaceCount - WinsCount);
    }

    #endregion
}
