using System;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What the map and its briefings show of one event: filled from a GameEvent by UpdateData, or
/// set by the event manager for events the client makes up (locked, training, leaderboards).
/// </summary>
public class GameEventModel
{
    public EventType EventType { get; protected set; }

    /// <summary>
    /// The server's name for the event; null when it has none.
    /// </summary>
    public string EventName { get; protected set; }

    public bool IsLocked { get; set; }

    public bool IsRaceable { get; protected set; }

    public bool IsCompleted { get; protected set; }

    public bool IsStarted { get; protected set; }

    /// <summary>
    /// The entrance is paid and the event can be raced on.
    /// </summary>
    public bool IsReady { get; protected set; }

    public Distance Distance { get; protected set; }

    public string DistanceString { get; protected set; }

    /// <summary>
    /// The zero-based race of the set raced next.
    /// </summary>
    public int CurrentRace { get; protected set; }

    public int TotalStages { get; protected set; }

    public string StageTempString { get; protected set; }

    public int Bet { get; protected set; }

    public bool IsHaveBet { get; protected set; }

    /// <summary>
    /// The race starts at a traffic light.
    /// </summary>
    public bool IsReactionRace { get; protected set; }

    public string Description { get; protected set; }

    /// <summary>
    /// Why the current car can't race the event; empty when it can.
    /// </summary>
    public string ErrorMessage { get; protected set; }

    public string EntranceFee { get; protected set; }

    public DateTime? NextActivationTime { get; protected set; }

    /// <summary>
    /// Until when the next race waits; null when it need not.
    /// </summary>
    public DateTime? RaceCooldownExpire { get; protected set; }

    public string NumRacesLeft { get; protected set; }

    public string NumTriesLeft { get; protected set; }

    /// <summary>
    /// All stage prizes summed, e.g. "350".
    /// </summary>
    public string UndergroundPrize { get; protected set; }

    public CarClassTier[] CareerEventCarClassLevelRestriction { get; protected set; }

    public GameEventModel()
    {
        ErrorMessage = string.Empty;
        Description = string.Empty;
    }

    /// <summary>
    /// A model of this type only: locked ones show the pin, made-up ones a raceable entry.
    /// </summary>
    public GameEventModel(EventType eventType, bool isLocked) : this()
    {
        EventType = eventType;
        IsLocked = isLocked;
        IsRaceable = !isLocked;
    }

    public virtual void UpdateData(GameEvent gameEvent)
    {
        IsLocked = false;
        EventType = gameEvent.Type;
        EventName = gameEvent.Name;
        IsRaceable = gameEvent.IsRaceable;
        IsCompleted = gameEvent.IsCompleted();
        IsStarted = gameEvent.State == EventState.STARTED;
        IsReady = IsStarted;

        Distance = gameEvent.CurrentDistance;
        DistanceString = Distance.Localize();
        CurrentRace = gameEvent.Race;
        TotalStages = gameEvent.RaceCount;
        StageTempString = "labelStage".Localize() + " " + gameEvent.RaceCountString;
        NumRacesLeft = gameEvent.RestRacesCount.ToString();
        NumTriesLeft = string.Format("x{0}", gameEvent.LossCount - gameEvent.Loss);

        Bet = gameEvent.RaceBet;
        IsHaveBet = gameEvent.HaveBet;
        IsReactionRace = gameEvent.WithTrafficLight;

        Description = string.IsNullOrEmpty(gameEvent.Description) ? string.Empty : gameEvent.Description.Localize();
        EntranceFee = gameEvent.ParticipationCost != null ? gameEvent.ParticipationCost.Amount.ToString("#,0", Options.GameNumberFormatInfo) : string.Empty;
        UndergroundPrize = (gameEvent.StagePrizes != null ? gameEvent.StagePrizes.Sum(p => p.Amount) : 0).ToString("0");
        NextActivationTime = gameEvent.NextActivationTime;
        RaceCooldownExpire = gameEvent.IsRaceable ? null : gameEvent.NextActivationTime;
        CareerEventCarClassLevelRestriction = gameEvent.CarClassTierRestrictions != null ? gameEvent.CarClassTierRestrictions.ToArray() : null;

        // The prepare response checks the car again, so its answer wins over the event's own.
        RestrictionError error = gameEvent.RestrictionError;
        if (gameEvent.IsRacePrepareResponseValid())
            error = gameEvent.RacePrepareResponse.EventRestrictionCheckError;
        ErrorMessage = error != null ? GetRestrictionErrorMessage(error) : string.Empty;
    }

    /// <summary>
    /// "Restriction_" and the error code, localized with the restricted values, e.g. the stage.
    /// </summary>
    private static string GetRestrictionErrorMessage(RestrictionError error)
    {
        var values = error.Restrictions != null ? string.Join(", ", error.Restrictions.Select(r => r.ToString()).ToArray()) : string.Empty;
        return ("Restriction_" + error.ErrorCode).Localize(values);
    }
}
