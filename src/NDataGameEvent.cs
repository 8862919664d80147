/*
 * Holds one race event's display state as bindable values, built as a locked placeholder for an
 * event type, as a full card from a GameEvent, or as a team tournament card from a registration
 * response. UpdateByGameEvent drives the main path: it rejects a mismatched id, lets
 * CheckUndergroundLocked end the update early, then runs UpdateMainData, UpdatePlayersData (which
 * calls UpdateOpponentsData), the career and clan fields, UpdateTeamEvent and
 * UpdateUndergroundChallange, and refreshes the opponent list. UpdateMainData writes ErrorMessage
 * and IsRaceable, which the later team and underground steps read or override.
 * GetRestrictionErrorMessage turns a server restriction error into localised text.
 */
using System.Collections.Generic;
using System.Linq;
using EZData;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using Profile = EVTELIX.Profile;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;
using ShortOpponentCar = EVTELIX.Network.Thrift.Model.OpponentCar;

// ReSharper disable InconsistentNaming

public class NDataGameEvent : Context
{
    /// <summary>
    /// Marked for injection and read in UpdateOpponentsData for the career opponent's small
    /// thumbnail and in UpdateUndergroundChallange for the brand logo and the large car thumbnail.
    /// </summary>
    [Inject] private CarAssetManager carAssetManager;
    /// <summary>
    /// Marked for injection and read only inside UpdateOpponentsData for the settings.Cars lookup;
    /// in the constructors and update methods that take a Settings parameter, that parameter
    /// shadows this field, so those methods use the caller's instance instead.
    /// </summary>
    [Inject] private Settings settings;

    /// <summary>
    /// Fixed once per instance by the constructor; UpdateByGameEvent compares each incoming
    /// GameEvent id against it. The locked placeholder and the team card both use 0, so for them
    /// only a GameEvent whose id is also 0 would pass that check.
    /// </summary>
    public readonly int EventId;

    #region Properties

    /// <summary>
    /// Each readonly Property field below backs one public value pair in the getters region; the
    /// constructor argument is what a fresh instance shows until a constructor or update writes a
    /// new value.
    /// </summary>
    private readonly Property<bool> privateIsReadyProperty = new Property<bool>(false);
    private readonly Property<bool> privateIsLockedProperty = new Property<bool>(false);
    private readonly Property<bool> privateSelectedProperty = new Property<bool>(false);
    private readonly Property<bool> privateIsRaceableProperty = new Property<bool>(false);
    private readonly Property<bool> privateIsCompletedProperty = new Property<bool>(false);
    /// <summary>
    /// Starts as an empty string rather than null, which matters because UpdateTeamEvent chooses
    /// between the error text and the normal state text with string.IsNullOrEmpty.
    /// </summary>
    private readonly Property<string> privateErrorMessageProperty = new Property<string>(string.Empty);
    /// <summary>
    /// Created without an initial value, so it reads as false until UpdateOpponentsData sets it;
    /// only the career placeholder card turns it on.
    /// </summary>
    private readonly Property<bool> privateShowErrorMessageProperty = new Property<bool>();
    /// <summary>
    /// TRAINING is only the starting value; every constructor replaces it, and UpdateMainData
    /// copies the GameEvent's own type on each full update.
    /// </summary>
    private readonly Property<EventType> privateEventTypeProperty = new Property<EventType>(EventType.TRAINING);
    private readonly Property<string> privateEventNameProperty = new Property<string>(string.Empty);
    private readonly Property<string> privateEventIconProperty = new Property<string>(string.Empty);
    /// <summary>
    /// Starts at 0, the same value GetMapIconColor returns for types it does not list.
    /// </summary>
    private readonly Property<int> privateEventIconColorProperty = new Property<int>(0);
    private readonly Property<string> privateDistanceStringProperty = new Property<string>(string.Empty);
    private readonly Property<string> privateUndergroundPrizeProperty = new Property<string>(string.Empty);
    private readonly Property<bool> privateIsReactionRaceProperty = new Property<bool>(false);
    /// <summary>
    /// Holds the localised stage label followed by the event's RaceCountString, written in
    /// UpdateMainData.
    /// </summary>
    private readonly Property<string> privateStageTempStringProperty = new Property<string>(string.Empty);
    private readonly Property<int> privateTotalStagesProperty = new Property<int>(0);
    private readonly Property<int> privateCurrentStageProperty = new Property<int>(0);
    private readonly Property<int> privateCareerStageProperty = new Property<int>(0);
    private readonly Property<int> privateCareerRaceRewardProperty = new Property<int>(0);
    private readonly Property<Texture2D> privateCareerCarThumbnailProperty = new Property<Texture2D>();
    /// <summary>
    /// Created without a value, so it stays null on the locked placeholder and on the team card,
    /// because only UpdatePlayersData writes it.
    /// </summary>
    private readonly Property<string> privateCareerStageStringProperty = new Property<string>();
    /// <summary>
    /// Also starts as null and is written only by UpdateMainData, so the locked placeholder and the
    /// team card never fill it.
    /// </summary>
    private readonly Property<string> privateCareerRaceStringProperty = new Property<string>();

    private readonly Property<bool> privateIsHaveBetProperty = new Property<bool>(false);
    private readonly Property<int> privateBetProperty = new Property<int>(0);
    /// <summary>
    /// The player's card sits in a VariableContext that starts holding one opponent object;
    /// UpdatePlayersData writes into that same object on each update rather than replacing it.
    /// </summary>
    private readonly VariableContext<NDataGameEventOpponent> privatePlayerProperty = new VariableContext<NDataGameEventOpponent>(new NDataGameEventOpponent());
    /// <summary>
    /// Rebuilt on every full update by UpdateOpponentsData; the collection object itself is never
    /// replaced, so anything holding it keeps seeing the current cards.
    /// </summary>
    private readonly Collection<NDataGameEventOpponent> privateOpponentsProperty = new Collection<NDataGameEventOpponent>();

    private readonly Property<string> privateDescriptionProperty = new Property<string>(string.Empty);
    private readonly Property<bool> privateIsClanRaceCompletedProperty = new Property<bool>(false);
    private readonly Property<string> privateNextClanRaceActivationTimeProperty = new Property<string>(string.Empty);

    /// <summary>
    /// Starts with an empty NDataTeamEventInfo; both UpdateTeamEvent overloads write into this one
    /// object, and the GameEvent overload clears it for non-team events.
    /// </summary>
    private readonly VariableContext<NDataTeamEventInfo> privateTeamEventInfoProperty = new VariableContext<NDataTeamEventInfo>(new NDataTeamEventInfo());

    #endregion

    /// <summary>
    /// Builds a locked placeholder for an event type the player cannot open yet; it has id 0, no
    /// stages and no opponents.
    /// </summary>
    public NDataGameEvent(EVTELIX.Network.Thrift.Model.EventType lockedEventType)
    {
        // Injection runs first, so the injected fields are ready before any later code in the
        // instance reads them.
        DependencyInjector.InjectObject(this);

        EventId = 0;
        Selected = false;

        IsReady = false;
        IsLocked = true;
        IsRaceable = false;
        IsCompleted = false;
        ErrorMessage = string.Empty;

        EventType = lockedEventType;
        // The localisation key is the enum name itself, so a locked CAREER placeholder looks up
        // the key "CAREER".
        EventName = $"{EventType}".Localize();
        EventIcon = string.Empty;
        EventIconColor = 0;

        DistanceString = string.Empty;

        IsReactionRace = false;

        StageTempString = string.Empty;
        TotalStages = 0;
        CurrentStage = 0;

        IsHaveBet = false;
        Bet = 0;
        Opponents.Clear();

        Description = string.Empty;

        IsClanRaceCompleted = false;
    }

    /// <summary>
    /// Builds a card from a GameEvent. EventId is copied from the event before UpdateByGameEvent
    /// runs, so the id check inside that call always passes on this first update.
    /// </summary>
    public NDataGameEvent(GameEvent gameEvent, Settings settings, TeamLogoLibrary teamLogoLibrary)
    {
        DependencyInjector.InjectObject(this);

        EventId = gameEvent.Id;
        Selected = false;

        // The settings passed in here drive the whole first update; only the career car lookup in
        // UpdateOpponentsData falls back to the injected field.
        UpdateByGameEvent(gameEvent, settings, teamLogoLibrary);
    }

    /// <summary>
    /// Builds the team-tournament card from a registration response instead of a GameEvent; the id
    /// stays 0 and the event starts out raceable.
    /// </summary>
    public NDataGameEvent(TeamEventRegisterResponse teamEventsResponse, Settings settings)
    {
        DependencyInjector.InjectObject(this);

        // The team card has no GameEvent id, so it keeps 0 like the locked placeholder.
        EventId = 0;

        IsReady = false;
        IsLocked = false;
        Selected = false;
        IsRaceable = true;
        // This text stays in place unless the registration response carries a restriction error,
        // because the response overload replaces ErrorMessage only in that case.
        ErrorMessage = "Empty Team Event";

        EventType = EventType.TEAM_TOURNAMENT;
        EventName = $"{EventType}".Localize();
        // Icon name and colour are worked out from TEAM_TOURNAMENT through the same mapping used
        // for normal events.
        EventIcon = GetMapIconName(EventType);
        EventIconColor = GetMapIconColor(EventType);

        // With a null response the team info keeps the empty object it was created with, and no
        // start time or day is written.
        if (teamEventsResponse != null)
        {
            UpdateTeamEvent(teamEventsResponse, settings);
        }
    }

    /// <summary>
    /// Refreshes this card from a newer copy of the same event; gameEvent and settings.Profile must
    /// be non-null because both are read without checks. Each call rebuilds the opponent cards and
    /// may rewrite the team and underground fields.
    /// </summary>
    public void UpdateByGameEvent(GameEvent gameEvent, Settings settings, TeamLogoLibrary teamLogoLibrary)
    {
        // An update for a different event id is logged and ignored, so one instance never takes on
        // another event's data.
        if (!gameEvent.Id.Equals(EventId))
        {
            Debug.Log("Tried update NDataGameEvent with Id [" + EventId + "] with GameEvent [" + gameEvent.Id + "]{" + gameEvent + "}");
            return;
        }

        // The underground lock check runs before UpdateMainData because a locked challenge fills
        // only its own card fields and skips the rest of the update.
        if (CheckUndergroundLocked(gameEvent, settings))
        {
            return;
        }

        // Runs only after the underground check has passed, so for a locked challenge the type,
        // stages, bet and prize values from the previous update stay as they were.
        UpdateMainData(gameEvent);

        Profile profile = settings.Profile;
        // The profile is read once here and handed to the player, career, and underground steps,
        // so all of them see the same profile object.
        UpdatePlayersData(gameEvent, profile, teamLogoLibrary);

        // For career events the description set by UpdateMainData from the server text is replaced
        // by the localised per-stage, per-race key.
        if (EventType == EventType.CAREER)
        {
            // Career description keys are one-based: career stage 0 and current race 2 give the
            // key "1-3-description".
            Description = ((profile.CareerStage + 1) + "-" + (CurrentStage + 1) + "-description").Localize();
        }

        if (EventType == EventType.CLAN_TOURNAMENT)
        {
            // A clan tournament counts as done for the player once the server reports it as no
            // longer raceable; every other type always resets the flag.
            IsClanRaceCompleted = !gameEvent.IsRaceable;
        }
        else
        {
            IsClanRaceCompleted = false;
        }

        // The team and underground updates run after UpdateMainData, so they can rely on
        // ErrorMessage and IsRaceable set there and override them.
        UpdateTeamEvent(gameEvent, settings);
        // Runs last among the field writers, so its IsCompleted and DistanceString for underground
        // challenges replace the values UpdateMainData wrote.
        UpdateUndergroundChallange(gameEvent, profile);

        // Raises a refresh after the opponents are rebuilt and selected, so bound views redraw the
        // whole list once.
        Opponents.InvokeOnCollectionRefresh();
    }

    /// <summary>
    /// Returns true only for an UNDERGROUND_CHALLENGE whose restriction error is
    /// INVALID_RECORD_RACE_TIME and whose chosen distance requires a time faster than the player's
    /// best. When the error is present it also writes gameEvent.ManualDistance back into the passed
    /// event, even when the method then returns false.
    /// </summary>
    private bool CheckUndergroundLocked(GameEvent gameEvent, Settings settings)
    {
        if (gameEvent.Type != EventType.UNDERGROUND_CHALLENGE)
        {
            return false;
        }

        if (gameEvent.RestrictionError != null && gameEvent.RestrictionError.ErrorCode == RestrictionErrorCode.INVALID_RECORD_RACE_TIME)
        {
            // IsReady is written only in this branch, so for every other event it keeps its
            // previous value, false on a fresh instance.
            IsReady = gameEvent.State == EventState.STARTED;

            // When no valid quarter- or half-mile distance is chosen, a started event takes the
            // first restricted distance and any other state falls back to the quarter mile;
            // RestrictedDistances must be non-empty for a started event or the index read throws.
            if (gameEvent.ManualDistance == null || (gameEvent.ManualDistance.Value != Distance.DISTANCE_1_4 && gameEvent.ManualDistance.Value != Distance.DISTANCE_1_2))
            {
                // Writing the chosen distance back into gameEvent means later reads, including
                // UpdateUndergroundChallange, find a valid distance and do not pick again.
                gameEvent.ManualDistance = gameEvent.State == EventState.STARTED ? gameEvent.RestrictionError.RestrictedDistances[0] : Distance.DISTANCE_1_4;
            }

            // If the chosen distance carries no time restriction, the event is shown normally and
            // the full update runs.
            if (!gameEvent.RestrictionError.RestrictedDistances.Contains(gameEvent.ManualDistance.Value))
            {
                return false;
            }

            // Restrictions is read at the same index as RestrictedDistances, so the two lists must
            // stay parallel and equally long.
            int index = gameEvent.RestrictionError.RestrictedDistances.IndexOf(gameEvent.ManualDistance.Value);
            // With no record for this distance the player's time stays at float.MaxValue, so any
            // requirement counts as unmet and the event shows as locked.
            float currentBestTime = float.MaxValue;

            // The record belongs to the profile's current car, so switching cars can change
            // whether the same challenge is locked.
            PlayerCarRecords record = settings.Profile.PlayerCars.CurrentCar.GetRecord(gameEvent.ManualDistance.Value);
            if (record != null)
            {
                // The stored best time goes through FromFixedFloat, the same conversion applied to
                // the required time below, so both are compared in the same units.
                currentBestTime = record.BestTime.FromFixedFloat();
            }

            float requiredBestTime = gameEvent.RestrictionError.Restrictions[index].FromFixedFloat();

            // The player passes only when their best time is less than or equal to the required
            // time; a strictly slower best time locks the challenge.
            if (currentBestTime > requiredBestTime)
            {
                // Only IsRaceable and the card's display fields change here; IsLocked stays as it
                // was, so the card still opens on click.
                IsRaceable = false;

                EventType = EventType.UNDERGROUND_CHALLENGE;
                EventName = $"{EventType}".Localize();
                EventIcon = GetMapIconName(EventType);
                EventIconColor = GetMapIconColor(EventType);

                DistanceString = gameEvent.ManualDistance.Value.Localize();

                // The fee is grouped with the separator from Options.GameNumberFormatInfo; a zero
                // amount gives an empty string, because the digit placeholder prints no digit for
                // zero.
                EntranceFee = gameEvent.ParticipationCost.Amount.ToString("#,#", Options.GameNumberFormatInfo);

                // A negative restriction value is shown as "opponent not found" instead of a
                // required time; otherwise the time is shown with one decimal, e.g. 12.345 becomes
                // "12.3".
                Description = gameEvent.RestrictionError.Restrictions[index] < 0 ? "labelOpponentNotFound".Localize() : "labelUCreqBrief".Localize(requiredBestTime.ToString("0.0"));

                // Returning true makes UpdateByGameEvent stop early, so main data, players,
                // opponents and team data keep their previous values while the locked challenge is
                // displayed.
                return true;
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// Copies the event's core fields onto the card and always clears IsLocked, so a card built as
    /// a placeholder becomes usable once a full event arrives.
    /// </summary>
    private void UpdateMainData(GameEvent gameEvent)
    {
        IsLocked = false;
        IsRaceable = gameEvent.IsRaceable;
        // Taken from the event here, but for underground challenges UpdateUndergroundChallange
        // later replaces it with its own rule.
        IsCompleted = gameEvent.IsCompleted();

        EventType = gameEvent.Type;
        EventName = $"{EventType}".Localize();
        EventIcon = GetMapIconName(EventType);
        EventIconColor = GetMapIconColor(EventType);

        // The distance text comes from CurrentDistance, while the underground paths work from
        // ManualDistance.
        DistanceString = gameEvent.CurrentDistance.Localize();

        IsReactionRace = gameEvent.WithTrafficLight;
        // CareerRaceString shows a one-based race number, e.g. Race 0 is shown as race 1.
        StageTempString = $"{"labelStage".Localize()} {gameEvent.RaceCountString}";

        CareerRaceString = $"{"labelRaceNumber".Localize()}{(gameEvent.Race + 1)}";

        // TotalStages and CurrentStage stay zero-based as the server sends them; only the display
        // strings add one.
        TotalStages = gameEvent.RaceCount;
        CurrentStage = gameEvent.Race;

        // Bet is copied as is; IsHaveBet tells bound views whether to show it at all.
        IsHaveBet = gameEvent.HaveBet;
        Bet = gameEvent.RaceBet;

        // A null or empty server description gives an empty string instead of a lookup for an
        // empty key.
        Description = string.IsNullOrEmpty(gameEvent.Description) ? string.Empty : gameEvent.Description.Localize();

        int prizeSum = 0;
        if (gameEvent.StagePrizes != null)
        {
            foreach (Prize prize in gameEvent.StagePrizes)
            {
                prizeSum += prize.Amount;
            }
        }

        // Sums every stage prize into one figure written without grouping, e.g. prizes 100 and 250
        // give "350"; null StagePrizes give "0".
        UndergroundPrize = prizeSum.ToString("0");

        // A restriction error from the race-prepare response, when that response is valid,
        // replaces the event's own restriction message, and an empty error there clears it.
        ErrorMessage = gameEvent.RestrictionError != null ? GetRestrictionErrorMessage(gameEvent.RestrictionError) : string.Empty;
        if (gameEvent.IsRacePrepareResponseValid())
        {
            ErrorMessage = gameEvent.RacePrepareResponse.EventRestrictionCheckError != null ? GetRestrictionErrorMessage(gameEvent.RacePrepareResponse.EventRestrictionCheckError) : string.Empty;
        }
    }

    /// <summary>
    /// Fills the player's card from the profile and resets every award flag, because the same
    /// Player object persists across updates and would otherwise keep the previous event's prizes.
    /// </summary>
    private void UpdatePlayersData(GameEvent gameEvent, Profile profile, TeamLogoLibrary teamLogoLibrary)
    {
        Player.Name = profile.Username;
        // Icon names are built by prefix, e.g. clan 3 gives "logo3" and country 7 gives
        // "country_7"; the opponents' icons follow the same pattern.
        Player.ClanLogo = "logo" + profile.Clan;
        Player.CountryIcon = "country_" + profile.CountryId;

        var playerRank = Ranks.GetUserRank(profile);
        // A profile with no rank gets an empty icon name rather than null.
        Player.RankIcon = playerRank != null ? Ranks.GetUserRankIconName(playerRank) : string.Empty;

        Player.CarName = profile.PlayerCars.CurrentCar.ModelName;

        Player.Awards.RacePrize = 0;
        Player.Awards.HaveSkillPrize = false;
        Player.Awards.HaveRCPrize = false;
        Player.Awards.HaveBlueprintPrize = false;
        Player.Awards.HaveTeamPointsPrize = false;
        Player.Awards.HaveConsumablesPrize = false;

        // These placeholders stay unless this is a rating ladder event with a valid prepare
        // response that sends the matching fields.
        Player.RatingLadderPosition = "-";
        Player.RatingLadderTimeMs = -1;

        // CareerStage and CareerStageString are written for every event type, not only for career
        // events.
        CareerStage = profile.CareerStage;
        CareerStageString = $"{"labelStage".Localize()} {profile.UserCareerStage}";

        // Stays null outside rating ladder events; when set, the one entry is copied onto every
        // opponent card built below.
        LeaderboardEntry opponentLBEntry = null;

        if (EventType == EventType.RATING_LADDER)
        {
            if (gameEvent.IsRacePrepareResponseValid())
            {
                opponentLBEntry = gameEvent.RacePrepareResponse.OpponentLeaderboardEntry;
                LeaderboardEntry playerLBEntry = gameEvent.RacePrepareResponse.PlayerLeaderboardEntry;
                if (playerLBEntry != null)
                {
                    // Thrift __isset flags tell whether the server actually sent the field, so an
                    // unset rank is not mistaken for rank 0.
                    if (playerLBEntry.__isset.rank)
                    {
                        // Leaderboard ranks are zero-based and shown one-based; "-" and -1 stay as
                        // placeholders when the rank or time is not set.
                        Player.RatingLadderPosition = (playerLBEntry.Rank + 1).ToString("0");
                    }
                    if (playerLBEntry.__isset.timeInMillis)
                    {
                        Player.RatingLadderTimeMs = playerLBEntry.TimeInMillis;
                    }
                }
            }
        }

        UpdateOpponentsData(gameEvent, teamLogoLibrary, profile, opponentLBEntry);
    }

    /// <summary>
    /// Builds one opponent card for each index below OpponentsCount, fills in prizes and rating
    /// ladder data, then selects the card for the current race. A career event with no opponents
    /// gets a single placeholder card instead.
    /// </summary>
    private void UpdateOpponentsData(GameEvent gameEvent, TeamLogoLibrary teamLogoLibrary, Profile profile, LeaderboardEntry opponentLBEntry)
    {
        // The opponent list is rebuilt from scratch on every update, so old cards never carry
        // over.
        Opponents.Clear();

        int opponentsCount = gameEvent.OpponentsCount;

        for (int i = 0; i < opponentsCount; i++)
        {
            var opponent = new NDataGameEventOpponent();

            // GetShortOpponentGame is called for each index from 0 to OpponentsCount - 1, so it
            // must return a non-null game for every one of them.
            ShortOpponentGame gameShortOpponent = gameEvent.GetShortOpponentGame(i);

            EVTELIX.Network.Thrift.Model.Opponent gameOpponent = gameShortOpponent.Opponent;
            ShortOpponentCar gameOpponentCar = gameShortOpponent.OpponentCar;

            // An opponent not yet raced has Used false, so both flags stay false; a raced one sets
            // exactly one of them.
            opponent.PassedWin = gameShortOpponent.Used && gameShortOpponent.Win;
            opponent.PassedLose = gameShortOpponent.Used && !gameShortOpponent.Win;
            // Card positions are one-based, e.g. the first opponent is shown in position 1.
            opponent.Position = i + 1;

            if (EventType == EventType.CAREER)
            {
                // Career opponent names come from one-based localisation keys per stage and slot,
                // e.g. stage 0, slot 1 gives "1-2-opponent".
                string opponentName = profile.CareerStage + 1 + "-" + (i + 1) + "-opponent";
                opponent.Name = opponentName.Localize();
            }
            else
            {
                // Other event types use the name sent by the server.
                opponent.Name = gameOpponent.Name;
            }

            opponent.TeamName = gameOpponent.TeamName;
            // The team logo is loaded through the passed library for every opponent, including
            // career ones.
            opponent.Logo = teamLogoLibrary.LoadTeamLogo(gameOpponent.TeamLogo);

            opponent.ClanLogo = "logo" + gameShortOpponent.Opponent.Clan;
            opponent.CountryIcon = "country_" + gameShortOpponent.Opponent.CountryId;

            // An opponent with no racer rating is ranked with rating 0, and a null rank gives an
            // empty icon name.
            var opponentRank = Ranks.GetUserRank(gameOpponentCar, gameOpponent.RacerRating != null ? gameOpponent.RacerRating.Rating : 0);
            opponent.RankIcon = opponentRank != null ? Ranks.GetUserRankIconName(opponentRank) : string.Empty;

            opponent.CarName = Ranks.GetCarName(gameOpponentCar);

            // Skill and RC prizes are always switched off for opponents; the other awards are set
            // only in the prize block below.
            opponent.Awards.HaveSkillPrize = false;
            opponent.Awards.HaveRCPrize = false;

            #region Prizes

            // Prizes are filled only while the event is STARTED or ASSIGNED; in other states the
            // award fields keep the values of a new card.
            if (gameEvent.State == EventState.STARTED || gameEvent.State == EventState.ASSIGNED)
            {
                // The award list is read at index Race only when it holds more than Race entries,
                // which keeps the lookup in range.
                var isStageAwardsValid = gameEvent.IsRacePrepareResponseValid() 
                    && gameEvent.RacePrepareResponse.RaceCacheObject != null
                    && gameEvent.RacePrepareResponse.RaceCacheObject.RaceAwards != null 
                    && gameEvent.RacePrepareResponse.RaceCacheObject.RaceAwards.Count > gameEvent.Race;
                var raceAward = isStageAwardsValid ? gameEvent.RacePrepareResponse.RaceCacheObject.RaceAwards[gameEvent.Race] : null;

                if (raceAward != null)
                {
                    // Funds, blueprint and team points all come from the award entry of the
                    // current race, so every opponent card shows the same stage award.
                    opponent.Awards.RacePrize = raceAward.FundsAward;
                    opponent.Awards.HaveBlueprintPrize = raceAward.Blueprint;
                    opponent.Awards.HaveTeamPointsPrize = raceAward.TeamPoints > 0;
                    opponent.Awards.TeamPointsPrize = raceAward.TeamPoints;

                    // Consumables
                    opponent.Awards.RewardConsumables = gameEvent.GetConsumablesPrize(i);
                    // Consumables, unlike the funds, are looked up per opponent index i.
                    opponent.Awards.HaveConsumablesPrize = opponent.Awards.RewardConsumables.Count > 0;

                    // Career thumbnail and reward follow only the opponent at the current race
                    // index.
                    if (gameEvent.Type == EventType.CAREER && i == gameEvent.Race)
                    {
                        CareerRaceReward = raceAward.FundsAward;
                        // Uses the injected settings field, not a parameter; the opponent's CarId
                        // must be present in settings.Cars for the thumbnail lookup.
                        CareerCarThumbnail = carAssetManager.GetSmallThumbnail(settings.Cars[gameOpponentCar.CarId]);
                    }
                }

                // For career events every opponent shows the final-race consumables and, with a
                // prepare response, the final win funds; this runs whenever the state is STARTED or
                // ASSIGNED, even when the award list was not valid.
                if (gameEvent.Type == EventType.CAREER)
                {
                    // Reads the consumables of the last race, e.g. with 5 races index 4, replacing
                    // any per-opponent consumables set above.
                    var prizes = gameEvent.GetConsumablesPrize(gameEvent.RaceCount - 1);
                    opponent.Awards.HaveConsumablesPrize = prizes.Count > 0;
                    opponent.Awards.RewardConsumables = prizes;
                    // Only a non-null prepare response is required here, and it replaces RacePrize
                    // with the final win funds for every career opponent.
                    if (gameEvent.RacePrepareResponse != null)
                    {
                        opponent.Awards.RacePrize = gameEvent.RacePrepareResponse.FinalFundsAwardOnWin;
                    }
                }
            }

            #endregion

            #region Rating ladder Data

            // Reset on every card, so opponents outside rating ladder events always show "-" and
            // -1.
            opponent.RatingLadderPosition = "-";
            opponent.RatingLadderTimeMs = -1;
            if (opponentLBEntry != null)
            {
                if (opponentLBEntry.__isset.rank)
                {
                    // Same one-based conversion as the player's rank, e.g. rank 0 is shown as "1".
                    opponent.RatingLadderPosition = (opponentLBEntry.Rank + 1).ToString("0");
                }
                if (opponentLBEntry.__isset.timeInMillis)
                {
                    opponent.RatingLadderTimeMs = opponentLBEntry.TimeInMillis;
                }
            }

            #endregion

            // Cards are added in index order, so position i + 1 sits at collection index i.
            Opponents.Add(opponent);
        }

        // A career event with no opponents gets one placeholder card for the final race, and the
        // error message is shown in its place.
        if (gameEvent.Type == EventType.CAREER && opponentsCount == 0)
        {
            // The placeholder card gets no team name, logo, icons, rank or car name; only its
            // name, position and awards are set.
            var opponent = new NDataGameEventOpponent();

            int index = gameEvent.RaceCount - 1;

            // Position here is the zero-based Race value, unlike the one-based positions of the
            // loop above.
            opponent.Position = gameEvent.Race;
            // Unlike the loop above, this key uses RaceCount - 1 without adding one, e.g. 5 races
            // gives "...-4-opponent".
            opponent.Name = ((profile.CareerStage + 1) + "-" + index + "-opponent").Localize();

            opponent.Awards.HaveSkillPrize = false;
            opponent.Awards.HaveRCPrize = false;

            #region Prizes

            // Same state rule as the loop: awards are shown only while the event is STARTED or
            // ASSIGNED.
            if (gameEvent.State == EventState.STARTED || gameEvent.State == EventState.ASSIGNED)
            {
                var isStageAwardsValid = gameEvent.IsRacePrepareResponseValid()
                    && gameEvent.RacePrepareResponse.RaceCacheObject != null
                    && gameEvent.RacePrepareResponse.RaceCacheObject.RaceAwards != null
                    && gameEvent.RacePrepareResponse.RaceCacheObject.RaceAwards.Count > gameEvent.Race;
                var raceAward = isStageAwardsValid ? gameEvent.RacePrepareResponse.RaceCacheObject.RaceAwards[gameEvent.Race] : null;

                if (raceAward != null)
                {
                    opponent.Awards.HaveBlueprintPrize = raceAward.Blueprint;
                    opponent.Awards.HaveTeamPointsPrize = raceAward.TeamPoints > 0;
                    opponent.Awards.TeamPointsPrize = raceAward.TeamPoints;

                    // The career reward comes from the current race's award, while
                    // CareerCarThumbnail is not touched on this path and keeps its earlier value.
                    CareerRaceReward = raceAward.FundsAward;

                    // Consumables come from the last race index, the same index used for the name
                    // key.
                    Dictionary<Consumable, int> prizes = gameEvent.GetConsumablesPrize(index);

                    opponent.Awards.HaveConsumablesPrize = prizes.Count > 0;
                    opponent.Awards.RewardConsumables = prizes;

                    // The card shows the final win funds rather than the current race's funds.
                    opponent.Awards.RacePrize = gameEvent.RacePrepareResponse.FinalFundsAwardOnWin;
                }
            }

            #endregion

            #region Rating ladder Data

            // Rating ladder fields are reset to placeholders; no leaderboard entry is applied to
            // this card.
            opponent.RatingLadderPosition = "-";
            opponent.RatingLadderTimeMs = -1;

            #endregion

            Opponents.Add(opponent);

            // The placeholder is the only card, so it is selected at index 0.
            Opponents.SelectItem(0);

            ShowErrorMessage = true;
        }
        else
        {
            ShowErrorMessage = false;
            // Selects the opponent at the current race index, so opponent positions line up with
            // race numbers.
            Opponents.SelectItem(gameEvent.Race);
        }
    }

    /// <summary>
    /// For team tournaments copies the tournament fields from the GameEvent into TeamEventInfo; for
    /// every other type it clears TeamEventInfo so no earlier team data stays on the card.
    /// </summary>
    private void UpdateTeamEvent(GameEvent gameEvent, Settings settings)
    {
        if (EventType == EventType.TEAM_TOURNAMENT)
        {
            // The name has two lines: the restriction-based tournament name, then the localised
            // day label, e.g. "TeamEvent_" plus the current day.
            TeamEventInfo.EventName = GameEventManager.GetTeamEventName(gameEvent.TeamEventRestrictions, settings) + "\n" + ("TeamEvent_" + gameEvent.TeamEventCurrentDay).Localize();
            // A GameEvent for a team tournament always marks the event as assigned and started.
            TeamEventInfo.IsTeamEventAssigned = true;
            TeamEventInfo.IsTeamEventStarted = true;
            // Each required class and tier is copied into a new key; a null source list leaves
            // RequireClasses null.
            TeamEventInfo.RequireClasses = gameEvent.TeamEventRequireClasses == null ? null : gameEvent.TeamEventRequireClasses.Select(t => new CarClassTierKey { CarClass = t.CarClass, Tier = t.Tier }).ToList();
            TeamEventInfo.RequireCarId = gameEvent.TeamEventRequireCarId;
            TeamEventInfo.StartTime = gameEvent.TeamEventStartTime;
            // The day value is cast to int so the view can store it as a number.
            TeamEventInfo.CurrentDay = (int)gameEvent.TeamEventCurrentDay;
            TeamEventInfo.TeamsCount = gameEvent.TeamEventTeamsRegistered;
            TeamEventInfo.ParticipantsCount = gameEvent.TeamEventUsersRegistered;
            TeamEventInfo.MembersCount = gameEvent.TeamEventMembersRegistered;
            TeamEventInfo.PointsCollected = gameEvent.CollectedTeamPoints;
            TeamEventInfo.IsTeamEventServerInProgress = gameEvent.TeamTournamentInIntermediateState; ;

            // While the server is between tournament states, racing is blocked and the start time
            // is pushed at least 20 seconds into the future, e.g. a start time long past becomes
            // now + 20.
            if (gameEvent.TeamTournamentInIntermediateState)
            {
                IsRaceable = false;
                // StartTime and the server time are both compared as Unix timestamps, e.g. start
                // 1000, now 1100 gives 1120, while start 1090, now 1100 keeps 1110.
                int timeDiff = TeamEventInfo.StartTime + 20;
                if (timeDiff < settings.CurrentServerTime.ToUnixTimestamp())
                {
                    timeDiff = settings.CurrentServerTime.ToUnixTimestamp() + 20;
                }
                TeamEventInfo.StartTime = timeDiff;
            }

            // An existing restriction message takes priority over the normal team-event state
            // text.
            if (!string.IsNullOrEmpty(ErrorMessage))
            {
                // ErrorMessage here comes from UpdateMainData, which ran earlier in the same
                // update.
                TeamEventInfo.RestRacesInfo = ErrorMessage;
            }
            else
            {
                TeamEventInfo.RestRacesInfo = TeamsManager.GetTeamEventStateMessage(settings, gameEvent);
            }

        }
        else
        {
            // Non-team events reset all team fields through Clear.
            TeamEventInfo.Clear();
        }
    }

    /// <summary>
    /// For underground challenges fills the started flag, completion, fee, tries, races, car
    /// visuals and distance text, and may write a distance back into gameEvent when none of the two
    /// manual choices is set.
    /// </summary>
    private void UpdateUndergroundChallange(GameEvent gameEvent, Profile profile)
    {
        if (EventType == EventType.UNDERGROUND_CHALLENGE)
        {
            // IsStarted is written only here, so it keeps its previous value for other event
            // types.
            IsStarted = gameEvent.State == EventState.STARTED;
            // A challenge also counts as completed while the profile holds any prize cards.
            IsCompleted = gameEvent.State == EventState.COMPLETED || (profile.Thrift.__isset.prizeCards && profile.Thrift.PrizeCards.Any());
            EntranceFee = gameEvent.ParticipationCost.Amount.ToString("#,#", Options.GameNumberFormatInfo);
            // Tries left is LossCount minus Loss, e.g. 3 allowed and 1 lost shows "x2"; races are
            // shown one-based as "current/total".
            NumTriesLeft = string.Format("x{0}", gameEvent.LossCount - gameEvent.Loss);
            // e.g. Race 2 of 5 is shown as "3/5".
            NumRacesLeft = string.Format("{0}/{1}", gameEvent.Race + 1, gameEvent.RaceCount);

            EVTELIX.PlayerCars.PlayerCar car = profile.PlayerCars.CurrentCar;

            // A car's own name is preferred; an empty name falls back to the model name.
            CarName = string.IsNullOrEmpty(car.Name) ? car.ModelName : car.Name;
            BrandImage = carAssetManager.GetBrandLogo(car.BrandName);
            CarImage = carAssetManager.LoadLargeThumbnail(car);

            // In random distance mode distance changed only when event state changed to STARTED
            if (gameEvent.ManualDistance == null || (gameEvent.ManualDistance.Value != Distance.DISTANCE_1_4 && gameEvent.ManualDistance.Value != Distance.DISTANCE_1_2))
            {
                if (gameEvent.State == EventState.STARTED)
                {
                    if (gameEvent.RacePrepareResponse != null && gameEvent.RacePrepareResponse.ShortOpponentGames != null)
                    {
                        // Takes the distance of the first entry of ShortOpponentGamesList, so that
                        // list must hold at least one element.
                        gameEvent.ManualDistance = gameEvent.RacePrepareResponse.ShortOpponentGamesList[0].Distance;
                        DistanceString = gameEvent.ManualDistance.Value.ToString().Localize();
                    }
                    else
                    {
                        gameEvent.ManualDistance = Distance.DISTANCE_1_4;
                        DistanceString = Distance.DISTANCE_1_4.ToString().Localize();
                    }
                }
                else
                {
                    // Any state other than STARTED falls back to the quarter mile, matching the
                    // rule in CheckUndergroundLocked.
                    gameEvent.ManualDistance = Distance.DISTANCE_1_4;
                    DistanceString = Distance.DISTANCE_1_4.ToString().Localize();
                }
            }
        }
    }

    /// <summary>
    /// Resets every team field first, so nothing from an earlier response survives; only the first
    /// registered event fills the name, counts and car requirement.
    /// </summary>
    public void UpdateTeamEvent(TeamEventRegisterResponse teamEventsResponse, Settings settings)
    {
        // ErrorMessage changes only when the response carries a restriction error; otherwise it
        // keeps whatever the card held before.
        if (teamEventsResponse.__isset.restrictionError)
        {
            ErrorMessage = GetRestrictionErrorMessage(teamEventsResponse.RestrictionError);
        }

        TeamEventInfo.EventName = string.Empty;
        TeamEventInfo.IsTeamEventAssigned = false;
        TeamEventInfo.StartTime = teamEventsResponse.StartTime;
        // With no stage sent, the day defaults to DAY_1 while IsTeamEventStarted below is set
        // false.
        TeamEventInfo.CurrentDay = (int)(teamEventsResponse.__isset.teamEventStage ? teamEventsResponse.TeamEventStage : TeamEventStage.DAY_1);
        TeamEventInfo.TeamsCount = 0;
        TeamEventInfo.ParticipantsCount = 0;
        TeamEventInfo.MembersCount = 0;
        TeamEventInfo.RequireClasses = null;
        TeamEventInfo.RequireCarId = 0;
        TeamEventInfo.PointsCollected = 0;
        TeamEventInfo.RestRacesInfo = string.Empty;
        TeamEventInfo.IsTeamEventServerInProgress = false;
        TeamEventInfo.IsTeamEventStarted = teamEventsResponse.__isset.teamEventStage;
        TeamEventInfo.Assignable = false;
        // Assignable becomes true whenever registration info was sent, even when none of its
        // entries is registered.
        if (teamEventsResponse.__isset.teamEventsRegistrationInfo)
        {
            TeamEventInfo.Assignable = true;
            foreach (var eventInfo in teamEventsResponse.TeamEventsRegistrationInfo)
            {
                // Only the first registered entry fills the card; the break stops any later
                // entries from overwriting it.
                if (eventInfo.IsRegistered)
                {
                    TeamEventInfo.EventName = GameEventManager.GetTeamEventName(eventInfo.Restrictions, settings);
                    TeamEventInfo.IsTeamEventAssigned = true;
                    TeamEventInfo.TeamsCount = eventInfo.Teams;
                    TeamEventInfo.ParticipantsCount = eventInfo.Users;
                    TeamEventInfo.MembersCount = eventInfo.TeamMembers;

                    // This text replaces the empty RestRacesInfo only when a registered entry is
                    // found.
                    TeamEventInfo.RestRacesInfo = "labelRacesToNextLevel".Localize();
                    if (eventInfo.__isset.restrictions)
                    {
                        // A required car model takes priority; class and tier keys are used only
                        // when no model is set.
                        if (eventInfo.Restrictions.__isset.carModel)
                        {
                            TeamEventInfo.RequireCarId = eventInfo.Restrictions.CarModel;
                        }
                        else if (eventInfo.Restrictions.__isset.carClassTierKeys)
                        {
                            TeamEventInfo.RequireClasses = new List<CarClassTierKey>(eventInfo.Restrictions.CarClassTierKeys);
                        }
                    }
                    break;
                }
            }
        }
        // Intermediate server state pushes the start time at least 20 seconds ahead, the same rule
        // used for assigned team events.
        if (teamEventsResponse.TeamTournamentInIntermediateState)
        {
            // Marks the server as busy before the start time is pushed forward.
            TeamEventInfo.IsTeamEventServerInProgress = true;
            int timeDiff = TeamEventInfo.StartTime + 20;
            if (timeDiff < settings.CurrentServerTime.ToUnixTimestamp())
            {
                timeDiff = settings.CurrentServerTime.ToUnixTimestamp() + 20;
            }
            TeamEventInfo.StartTime = timeDiff;
        }
        else if (teamEventsResponse.__isset.teamEventStage &&
                 teamEventsResponse.TeamEventStage == TeamEventStage.DAY_1 &&
                 TeamEventInfo.Assignable)
        {
            // Runs only on day one while registration info was sent and the server is not in its
            // intermediate state.
            int now = settings.CurrentServerTime.ToUnixTimestamp();
            // On day one, while registration is still open, the shown start time is moved earlier
            // by the additional-registration window, e.g. start in 3600 s with a 600 s window
            // shows 3000 s.
            int durationBeforeAutoExit = teamEventsResponse.StartTime - now;
            // When the time left is no more than the window, e.g. 500 s left with a 600 s window,
            // the start time shown stays the original one.
            bool isAutoAssignAllowed = durationBeforeAutoExit > settings.Config.TeamConfig.TeamEventAdditionalRegistrationEndTimeInSeconds;
            if (isAutoAssignAllowed)
            {
                TeamEventInfo.StartTime = teamEventsResponse.StartTime - settings.Config.TeamConfig.TeamEventAdditionalRegistrationEndTimeInSeconds;
            }
        }
    }

    /// <summary>
    /// Maps an event type to its map pin or consumable icon name; named cases get fixed names and
    /// the rest follow the default pattern.
    /// </summary>
    private string GetMapIconName(EventType type)
    {
        switch (type)
        {
            case EventType.TOURNAMENT_UNDERGROUND:
                return "Event-Map-Pin-Icon-TOURNAMENT";
            case EventType.BET_RACE_REACTION:
                return "Event-Map-Pin-Icon-BET_RACE";
            case EventType.RACE_SET_UNDERGROUND:
                return "Event-Map-Pin-Icon-RACE_SET";
            case EventType.CLAN_TOURNAMENT:
                return "Event-Map-Pin-Icon-CLAN_F2F";
            case EventType.CONSUMABLE_ENGINE_UPG_KIT:
                return "Consumable-ENGINE_UPGRADE_KIT";
            case EventType.CONSUMABLE_TRANSMISSION_UPG_KIT:
                return "Consumable-TRANSMISSION_UPGRADE_KIT";
            case EventType.CONSUMABLE_CHASSIS_UPG_KIT:
                return "Consumable-CHASSIS_UPGRADE_KIT";
            case EventType.CONSUMABLE_FORCED_INDUCTION_KIT:
            case EventType.CONSUMABLE_CHIP_TUNING:
            case EventType.CONSUMABLE_TIRE_PREP:
            case EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT:
            case EventType.CONSUMABLE_NITROUS_KIT:
                // These consumable types map their enum name to an icon name, e.g.
                // CONSUMABLE_NITROUS_KIT becomes "Consumable-NITROUS_KIT".
                return type.ToString().Replace("CONSUMABLE_", "Consumable-");
            case EventType.UNDERGROUND_CHALLENGE:
                return "Event-Map-Pin-UNDERGROUND";
            default:
                // Unlisted types append their enum name, e.g. F2F gives "Event-Map-Pin-Icon-F2F".
                return "Event-Map-Pin-Icon-" + type;
        }
    }

    /// <summary>
    /// Maps an event type to one of the integer colour codes 1, 2 or 3 used by the card, grouping
    /// the listed types by case.
    /// </summary>
    private int GetMapIconColor(EventType type)
    {
        switch (type)
        {
            case EventType.BET_RACE_REACTION:
            case EventType.TOURNAMENT_UNDERGROUND:
            case EventType.RACE_SET_UNDERGROUND:
                return 1;

            case EventType.CAREER:
            case EventType.TRAINING:
            case EventType.F2F:
            case EventType.RATING_LADDER:
            case EventType.TOURNAMENT:
            case EventType.RACE_SET:
            case EventType.CLAN_F2F:
            case EventType.CLAN_TOURNAMENT:
                return 2;

            case EventType.UNDERGROUND_CHALLENGE:
                return 3;
        }

        // Types not listed get colour 0, the same value a locked placeholder starts with.
        return 0;
    }

    /// <summary>
    /// Called from the view when the card is pressed; it forwards the event type to the
    /// NDataGameEvents context and changes nothing on this instance.
    /// </summary>
    public void OnClick()
    {
        // Guards against a destroyed instance before it reaches the event list.
        if (this.IsNull())
        {
            return;
        }

        // Locked events never change the selection; selection is by event type, not by id.
        if (!IsLocked)
        {
            // The context may be missing, in which case the click does nothing.
            NDataGameEvents NDataGameEvents = N2ORootContext.GetContext<NDataGameEvents>();
            if (NDataGameEvents != null)
            {
                NDataGameEvents.SelectEventByType(EventType);
            }
        }
    }

    /// <summary>
    /// Builds a localised message from the key "Restriction_" plus the error code, filled with that
    /// code's restriction values; unknown codes give a fixed English text.
    /// </summary>
    public static string GetRestrictionErrorMessage(RestrictionError error)
    {
        switch (error.ErrorCode)
        {
            case RestrictionErrorCode.INVALID_CAREER_STAGE:
                // Uses the first restriction value as the required stage, so Restrictions must
                // hold at least one entry.
                return ("Restriction_" + error.ErrorCode).Localize(error.Restrictions[0].ToString());
            case RestrictionErrorCode.INVALID_CAR_CLASS_TIER:
            {
                // Builds one "class/tier" label per restriction, joined with ", ", e.g. two
                // restrictions give "A/1, B/2" after localisation.
                var info = new string[error.CarClassTierRestrictions.Count];                
                for (int i = 0; i < error.CarClassTierRestrictions.Count; ++i)
                {
                    info[i] = string.Empty + ("CarClass_" + error.CarClassTierRestrictions[i].CarClass).Localize() + "/" + ("CarTier_" + error.CarClassTierRestrictions[i].Tier).Localize() + string.Empty;
                }
                return ("Restriction_" + error.ErrorCode).Localize(string.Join(", ", info));
            }
            case RestrictionErrorCode.INVALID_CAR_COUNTRY:
            {
                // Each country id becomes its localised "country_" name, joined with ", ".
                var strs = error.Restrictions.Select(countryID => ("country_" + countryID).Localize()).ToList();
                return ("Restriction_" + error.ErrorCode).Localize(string.Join(", ", strs.ToArray()));
            }
            case RestrictionErrorCode.INVALID_CAR_DISPLACEMENT:
                // Range codes need at least two Restrictions entries and show them as "min-max",
                // e.g. 100 and 200 give "100-200".
                return ("Restriction_" + error.ErrorCode).Localize(error.Restrictions[0] + "-" + error.Restrictions[1]);
            case RestrictionErrorCode.INVALID_CAR_ENGINE:
            {
                // Engine ids are printed as whole numbers without localisation.
                var strs = error.Restrictions.Select(engineID => engineID.ToString("0")).ToList();
                return ("Restriction_" + error.ErrorCode).Localize(string.Join(", ", strs.ToArray()));
            }
            case RestrictionErrorCode.INVALID_CAR_MARK:
            {
                // Brand ids are localised through the "brand_" prefix.
                var strs = error.Restrictions.Select(brandID => ("brand_" + brandID).Localize()).ToList();
                return ("Restriction_" + error.ErrorCode).Localize(string.Join(", ", strs.ToArray()));
            }
            case RestrictionErrorCode.INVALID_CAR_MODEL:
            {
                var strs = new List<string>();

                foreach (int modelID in error.Restrictions)
                {
                    // A static method has no injected field, so Settings is resolved from the
                    // injector for each model id in the loop.
                    var settings = DependencyInjector.Resolve<Settings>();
                    Car car = settings.Cars[modelID];
                    // Car ids with no settings entry are left out of the list instead of being
                    // shown empty.
                    if (car != null)
                    {
                        strs.Add(car.ModelName);
                    }
                }
                return ("Restriction_" + error.ErrorCode).Localize(string.Join(", ", strs.ToArray()));
            }
            case RestrictionErrorCode.INVALID_CAR_POWER:
                // Power uses the same "min-max" pair as displacement, taken from the first two
                // restriction values.
                return ("Restriction_" + error.ErrorCode).Localize(error.Restrictions[0] + "-" + error.Restrictions[1]);
            case RestrictionErrorCode.INVALID_CAR_POWER_PER_WEIGHT:
                return ("Restriction_" + error.ErrorCode).Localize(error.Restrictions[0] + "-" + error.Restrictions[1]);
            case RestrictionErrorCode.INVALID_USER_FAME:
                // Fame also needs two restriction values and shows them as a range.
                return ("Restriction_" + error.ErrorCode).Localize(error.Restrictions[0] + "-" + error.Restrictions[1]);
        }
        // Codes not handled above, including INVALID_RECORD_RACE_TIME, return this fixed English
        // text instead of a localised one.
        return "Unknown error.";
    }

    #region GettersSersrs

    /// <summary>
    /// Each value below follows one pattern: an XProperty getter exposes the Property object for
    /// binding, and X reads and writes through that object's GetValue and SetValue.
    /// </summary>
    public Property<bool> IsReadyProperty { get { return this.privateIsReadyProperty; } }

    public bool IsReady
    {
        get { return this.IsReadyProperty.GetValue(); }
        set { this.IsReadyProperty.SetValue(value); }
    }

    public Property<bool> IsLockedProperty { get { return this.privateIsLockedProperty; } }

    public bool IsLocked
    {
        get { return this.IsLockedProperty.GetValue(); }
        set { this.IsLockedProperty.SetValue(value); }
    }

    public Property<bool> SelectedProperty { get { return this.privateSelectedProperty; } }

    public bool Selected
    {
        get { return this.SelectedProperty.GetValue(); }
        set { this.SelectedProperty.SetValue(value); }
    }

    public Property<bool> IsRaceableProperty { get { return this.privateIsRaceableProperty; } }

    public bool IsRaceable
    {
        get { return this.IsRaceableProperty.GetValue(); }
        set { this.IsRaceableProperty.SetValue(value); }
    }

    public Property<bool> IsCompletedProperty { get { return this.privateIsCompletedProperty; } }

    public bool IsCompleted
    {
        get { return this.IsCompletedProperty.GetValue(); }
        set { this.IsCompletedProperty.SetValue(value); }
    }

    public Property<string> ErrorMessageProperty { get { return this.privateErrorMessageProperty; } }

    public string ErrorMessage
    {
        get { return this.ErrorMessageProperty.GetValue(); }
        set { this.ErrorMessageProperty.SetValue(value); }
    }

    public Property<bool> ShowErrorMessageProperty { get { return this.privateShowErrorMessageProperty; } }

    public bool ShowErrorMessage
    {
        get { return this.ShowErrorMessageProperty.GetValue(); }
        set { this.ShowErrorMessageProperty.SetValue(value); }
    }

    public Property<EventType> EventTypeProperty { get { return this.privateEventTypeProperty; } }

    public EventType EventType
    {
        get { return this.EventTypeProperty.GetValue(); }
        set { this.EventTypeProperty.SetValue(value); }
    }

    public Property<string> EventNameProperty { get { return this.privateEventNameProperty; } }

    public string EventName
    {
        get { return this.EventNameProperty.GetValue(); }
        set { this.EventNameProperty.SetValue(value); }
    }

    public Property<string> EventIconProperty { get { return this.privateEventIconProperty; } }

    public string EventIcon
    {
        get { return this.EventIconProperty.GetValue(); }
        set { this.EventIconProperty.SetValue(value); }
    }

    public Property<int> EventIconColorProperty { get { return this.privateEventIconColorProperty; } }

    public int EventIconColor
    {
        get { return this.EventIconColorProperty.GetValue(); }
        set { this.EventIconColorProperty.SetValue(value); }
    }

    public Property<string> DistanceStringProperty { get { return this.privateDistanceStringProperty; } }

    public string DistanceString
    {
        get { return this.DistanceStringProperty.GetValue(); }
        set { this.DistanceStringProperty.SetValue(value); }
    }

    public Property<string> UndergroundPrizeProperty { get { return this.privateUndergroundPrizeProperty; } }

    public string UndergroundPrize
    {
        get { return this.UndergroundPrizeProperty.GetValue(); }
        set { this.UndergroundPrizeProperty.SetValue(value); }
    }

    public Property<bool> IsReactionRaceProperty { get { return this.privateIsReactionRaceProperty; } }

    public bool IsReactionRace
    {
        get { return this.IsReactionRaceProperty.GetValue(); }
        set { this.IsReactionRaceProperty.SetValue(value); }
    }

    public Property<string> StageTempStringProperty { get { return this.privateStageTempStringProperty; } }

    public string StageTempString
    {
        get { return this.StageTempStringProperty.GetValue(); }
        set { this.StageTempStringProperty.SetValue(value); }
    }

    public Property<int> TotalStagesProperty { get { return this.privateTotalStagesProperty; } }

    public int TotalStages
    {
        get { return this.TotalStagesProperty.GetValue(); }
        set { this.TotalStagesProperty.SetValue(value); }
    }

    public Property<int> CurrentStageProperty { get { return this.privateCurrentStageProperty; } }

    public int CurrentStage
    {
        get { return this.CurrentStageProperty.GetValue(); }
        set { this.CurrentStageProperty.SetValue(value); }
    }

    public Property<int> CareerStageProperty { get { return this.privateCareerStageProperty; } }

    public int CareerStage
    {
        get { return this.CareerStageProperty.GetValue(); }
        set { this.CareerStageProperty.SetValue(value); }
    }

    public Property<int> CareerRaceRewardProperty { get { return this.privateCareerRaceRewardProperty; } }

    public int CareerRaceReward
    {
        get { return this.CareerRaceRewardProperty.GetValue(); }
        set { this.CareerRaceRewardProperty.SetValue(value); }
    }

    public Property<Texture2D> CareerCarThumbnailProperty { get { return this.privateCareerCarThumbnailProperty; } }

    public Texture2D CareerCarThumbnail
    {
        get { return this.CareerCarThumbnailProperty.GetValue(); }
        set { this.CareerCarThumbnailProperty.SetValue(value); }
    }

    public Property<string> CareerStageStringProperty { get { return this.privateCareerStageStringProperty; } }

    public string CareerStageString
    {
        get { return this.CareerStageStringProperty.GetValue(); }
        set { this.CareerStageStringProperty.SetValue(value); }
    }

    public Property<string> CareerRaceStringProperty { get { return this.privateCareerRaceStringProperty; } }

    public string CareerRaceString
    {
        get { return this.CareerRaceStringProperty.GetValue(); }
        set { this.CareerRaceStringProperty.SetValue(value); }
    }

    public Property<bool> IsHaveBetProperty { get { return this.privateIsHaveBetProperty; } }

    public bool IsHaveBet
    {
        get { return this.IsHaveBetProperty.GetValue(); }
        set { this.IsHaveBetProperty.SetValue(value); }
    }

    public Property<int> BetProperty { get { return this.privateBetProperty; } }

    public int Bet
    {
        get { return this.BetProperty.GetValue(); }
        set { this.BetProperty.SetValue(value); }
    }

    public VariableContext<NDataGameEventOpponent> PlayerProperty { get { return this.privatePlayerProperty; } }

    /// <summary>
    /// Setting Player replaces the object inside the VariableContext, while UpdatePlayersData only
    /// writes fields of the current object.
    /// </summary>
    public NDataGameEventOpponent Player
    {
        get { return this.PlayerProperty.Value; }
        set { this.PlayerProperty.Value = value; }
    }

    /// <summary>
    /// Exposes the collection without a setter, so callers can change its items but never swap the
    /// collection.
    /// </summary>
    public Collection<NDataGameEventOpponent> Opponents { get { return this.privateOpponentsProperty; } }

    public Property<string> DescriptionProperty { get { return this.privateDescriptionProperty; } }

    public string Description
    {
        get { return this.DescriptionProperty.GetValue(); }
        set { this.DescriptionProperty.SetValue(value); }
    }

    public Property<bool> IsClanRaceCompletedProperty { get { return this.privateIsClanRaceCompletedProperty; } }

    public bool IsClanRaceCompleted
    {
        get { return this.IsClanRaceCompletedProperty.GetValue(); }
        set { this.IsClanRaceCompletedProperty.SetValue(value); }
    }

    public Property<string> NextClanRaceActivationTimeProperty { get { return this.privateNextClanRaceActivationTimeProperty; } }

    public string NextClanRaceActivationTime
    {
        get { return this.NextClanRaceActivationTimeProperty.GetValue(); }
        set { this.NextClanRaceActivationTimeProperty.SetValue(value); }
    }

    public VariableContext<NDataTeamEventInfo> TeamEventInfoProperty { get { return this.privateTeamEventInfoProperty; } }

    /// <summary>
    /// Both UpdateTeamEvent overloads write into whatever object this returns, so replacing it
    /// redirects later team updates to the new object.
    /// </summary>
    public NDataTeamEventInfo TeamEventInfo
    {
        get { return this.TeamEventInfoProperty.Value; }
        set { this.TeamEventInfoProperty.Value = value; }
    }

    /// <summary>
    /// Created without a value, so it reads false until UpdateUndergroundChallange writes it.
    /// </summary>
    private readonly Property<bool> _privateIsStartedProperty = new Property<bool>();

    public Property<bool> IsStartedProperty { get { return _privateIsStartedProperty; } }

    public bool IsStarted
    {
        get { return IsStartedProperty.GetValue(); }
        set { IsStartedProperty.SetValue(value); }
    }


    /// <summary>
    /// Null until UpdateUndergroundChallange writes the "x" count.
    /// </summary>
    private readonly Property<string> _privateNumTriesLeftProperty = new Property<string>();

    public Property<string> NumTriesLeftProperty { get { return _privateNumTriesLeftProperty; } }

    public string NumTriesLeft
    {
        get { return NumTriesLeftProperty.GetValue(); }
        set { NumTriesLeftProperty.SetValue(value); }
    }


    /// <summary>
    /// Null until UpdateUndergroundChallange writes the "current/total" text.
    /// </summary>
    private readonly Property<string> _privateNumRacesLeftProperty = new Property<string>();

    public Property<string> NumRacesLeftProperty { get { return _privateNumRacesLeftProperty; } }

    public string NumRacesLeft
    {
        get { return NumRacesLeftProperty.GetValue(); }
        set { NumRacesLeftProperty.SetValue(value); }
    }


    /// <summary>
    /// Written both by CheckUndergroundLocked for a locked challenge and by
    /// UpdateUndergroundChallange, with the same number format.
    /// </summary>
    private readonly Property<string> _privateEntranceFeeProperty = new Property<string>();

    public Property<string> EntranceFeeProperty { get { return _privateEntranceFeeProperty; } }

    public string EntranceFee
    {
        get { return EntranceFeeProperty.GetValue(); }
        set { EntranceFeeProperty.SetValue(value); }
    }


    /// <summary>
    /// Loaded from the profile's current car only in UpdateUndergroundChallange.
    /// </summary>
    private readonly Property<Texture2D> _privateCarImageProperty = new Property<Texture2D>();

    public Property<Texture2D> CarImageProperty { get { return _privateCarImageProperty; } }

    public Texture2D CarImage
    {
        get { return CarImageProperty.GetValue(); }
        set { CarImageProperty.SetValue(value); }
    }


    /// <summary>
    /// Set from the current car's brand only in UpdateUndergroundChallange.
    /// </summary>
    private readonly Property<Texture2D> _privateBrandImageProperty = new Property<Texture2D>();

    public Property<Texture2D> BrandImageProperty { get { return _privateBrandImageProperty; } }

    public Texture2D BrandImage
    {
        get { return BrandImageProperty.GetValue(); }
        set { BrandImageProperty.SetValue(value); }
    }


    /// <summary>
    /// Null until an underground challenge update chooses between the car's own name and its model
    /// name.
    /// </summary>
    private readonly Property<string> _privateCarNameProperty = new Property<string>();

    public Property<string> CarNameProperty { get { return _privateCarNameProperty; } }

    public string CarName
    {
        get { return CarNameProperty.GetValue(); }
        set { CarNameProperty.SetValue(value); }
    }

    #endregion
}
