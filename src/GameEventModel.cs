using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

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

    /// <summary>
    /// The current car as the underground challenge's briefing shows it: its picture, its brand's
    /// logo and its name (the player's, else the model's).
    /// </summary>
    public Texture2D CarImage { get; protected set; }

    public Texture2D BrandImage { get; protected set; }

    public string CarName { get; protected set; }

    /// <summary>
    /// The player with the current car.
    /// </summary>
    public GameEventOpponentModel Player { get; protected set; }

    /// <summary>
    /// The opponents the server prepared for the set, in its order; empty until prepared.
    /// </summary>
    public List<GameEventOpponentModel> Opponents { get; protected set; }

    /// <summary>
    /// The opponent raced next (GameEvent.OpponentIndex); null when none is prepared.
    /// </summary>
    public GameEventOpponentModel SelectedOpponent { get; protected set; }

    /// <summary>
    /// What a win brings and what the bet risks, as the rewards panel lists them.
    /// </summary>
    public RewardsModel Reward { get; protected set; }

    /// <summary>
    /// The amounts the rewards panel shows, in its order.
    /// </summary>
    public List<RewardType> OrderedRewardTypes { get; protected set; }

    public string RewardTitle { get; protected set; }

    public string RewardIconName { get; protected set; }

    /// <summary>
    /// The event type's icon, e.g. "Icon-CAREER".
    /// </summary>
    public string IconName { get; protected set; }

    /// <summary>
    /// The sale mark of the rewards panel, a power of two: 1 no sale, 2 and 4 the sale kinds.
    /// </summary>
    public int SaleType { get; protected set; }

    public GameEventModel()
    {
        Opponents = new List<GameEventOpponentModel>();
        Reward = new RewardsModel();
        OrderedRewardTypes = new List<RewardType>();
        SaleType = 1;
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

        UpdateRacers(gameEvent);
        UpdateReward(gameEvent);
        if (EventType == EventType.UNDERGROUND_CHALLENGE)
            UpdateUndergroundCar();
    }

    private void UpdateUndergroundCar()
    {
        var car = DependencyInjector.Resolve<EVTELIX.Settings>().Profile.PlayerCars.CurrentCar;
        if (car == null)
            return;
        var carAssetManager = DependencyInjector.Resolve<CarAssetManager>();
        CarName = car.VisualName;
        BrandImage = carAssetManager.GetBrandLogo(car.BrandName);
        CarImage = carAssetManager.LoadLargeThumbnail(car);
    }

    /// <summary>
    /// A win brings the prepared race's credits, else the stage prizes; the bet is at risk.
    /// </summary>
    private void UpdateReward(GameEvent gameEvent)
    {
        var prizes = gameEvent.StagePrizes;
        Reward = new RewardsModel
        {
            RewardCash = gameEvent.IsRacePrepareResponseValid() ? gameEvent.RacePrepareResponse.FinalFundsAwardOnWin
                : prizes != null ? prizes.Sum(p => p.Amount) : 0,
            RewardGold = prizes != null ? prizes.Sum(p => p.PremiumFunds) : 0,
            RiskCash = gameEvent.RaceBet
        };
        OrderedRewardTypes = new List<RewardType> { RewardType.REWARD_CASH, RewardType.REWARD_GOLD };
        if (gameEvent.HaveBet)
            OrderedRewardTypes.Add(RewardType.RISK_CASH);
        RewardTitle = "labelRewards".Localize();
        RewardIconName = "Icon-Cash";
        IconName = "Icon-" + gameEvent.Type;
    }

    /// <summary>
    /// Career opponents are named by their localization keys "STAGE-RACE-opponent" (counted from 1):
    /// the first prepared one is the next race's.
    /// </summary>
    private void UpdateRacers(GameEvent gameEvent)
    {
        var settings = DependencyInjector.Resolve<EVTELIX.Settings>();
        var playerCar = settings.Profile.PlayerCars.CurrentCar;
        Player = new GameEventOpponentModel
        {
            Name = settings.Profile.Username,
            CarId = playerCar != null ? playerCar.CarId : 0,
            CarRank = playerCar != null ? playerCar.CarRank : 0,
            Complexity = OpponentComplexity.NORMAL
        };
        Opponents = new List<GameEventOpponentModel>();
        for (int i = 0; i < gameEvent.OpponentsCount; i++)
        {
            ShortOpponentGame game = gameEvent.GetShortOpponentGame(i);
            var opponent = new GameEventOpponentModel
            {
                Name = gameEvent.Type == EventType.CAREER
                    ? (settings.Profile.CareerStage + 1 + "-" + (gameEvent.Race + i + 1) + "-opponent").Localize()
                    : game.Opponent != null ? game.Opponent.Name : string.Empty,
                TeamName = game.Opponent != null ? game.Opponent.TeamName : null,
                PassedWin = game.Used && game.Win,
                PassedLose = game.Used && !game.Win
            };
            if (game.OpponentCar != null)
            {
                opponent.CarId = game.OpponentCar.CarId;
                opponent.CarRank = game.OpponentCar.PotentialRank;
            }
            opponent.Complexity = GameEventOpponentModel.GetComplexity(opponent.CarRank, Player.CarRank);
            Opponents.Add(opponent);
        }
        SelectedOpponent = gameEvent.OpponentIndex >= 0 && gameEvent.OpponentIndex < Opponents.Count ? Opponents[gameEvent.OpponentIndex] : null;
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
