using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Loads the map events of the player's cars, keeps the current car's list for the map
/// (GameEventsList) with the map's loading state, and prepares races on the events. Fetching
/// events and preparing races is the server's part: OfflineGameEventManager answers it in offline
/// mode.
/// </summary>
public abstract partial class GameEventManager : InjectTarget
{
    [Inject]
    protected Settings settings;

    private readonly GameEventsList gameEventsList = new GameEventsList();

    private bool isEventsListLoading;
    private bool isGameEventLoading;
    private bool isRaceLoading;

    /// <summary>
    /// Raised when one of the loading flags changes.
    /// </summary>
    public event Action OnLoadingChange;

    /// <summary>
    /// Raised when an event's wait has run out, so the map checks its events again.
    /// </summary>
    public event Action OnEventCooldownZero;

    protected GameEventManager()
    {
        DependencyInjector.InjectObject(gameEventsList);
        // Picking another event prepares its race, as the briefing shows the prepared opponents.
        gameEventsList.OnSelectionChange += PrepareSelectedEvent;
    }

    /// <summary>
    /// The current car's events as the map shows them.
    /// </summary>
    public GameEventsList GameEventsList
    {
        get { return gameEventsList; }
    }

    /// <summary>
    /// The loaded events are stale: the map loads them again on its next check.
    /// </summary>
    public bool IsEventsShouldRefresh { get; set; }

    public bool IsEventsListLoading
    {
        get { return isEventsListLoading; }
        private set { SetLoading(ref isEventsListLoading, value); }
    }

    /// <summary>
    /// The selected event's race is being prepared.
    /// </summary>
    public bool IsGameEventLoading
    {
        get { return isGameEventLoading; }
        private set { SetLoading(ref isGameEventLoading, value); }
    }

    /// <summary>
    /// A race scene is loading from the map.
    /// </summary>
    public bool IsRaceLoading
    {
        get { return isRaceLoading; }
        private set { SetLoading(ref isRaceLoading, value); }
    }

    private void SetLoading(ref bool flag, bool value)
    {
        if (flag == value)
            return;
        flag = value;
        OnLoadingChange.Fire();
    }

    #region Loading events

    /// <summary>
    /// The server's events for the car, and the event types it can't enter yet.
    /// </summary>
    protected abstract void RequestEvents(PlayerCar playerCar, Action<List<GameEvent>, List<int>> onSuccess, Action<Exception> onFailure);

    /// <summary>
    /// Loads the car's events; on success they replace the ones the car held.
    /// </summary>
    public virtual void LoadEvents(PlayerCar playerCar, Action onSuccess, Action onFailure = null)
    {
        IsEventsListLoading = true;
        RequestEvents(playerCar, (events, lockedEvents) =>
        {
            playerCar.SetEvents(events, lockedEvents);
            IsEventsShouldRefresh = false;
            IsEventsListLoading = false;
            onSuccess.Fire();
        }, exception =>
        {
            IsEventsListLoading = false;
            onFailure.Fire();
        });
    }

    public void LoadEvents(EVTELIX.Profile profile, PlayerCar playerCar, Action onSuccess, Action onFailure)
    {
        LoadEvents(playerCar, onSuccess, onFailure);
    }

    public void LoadEventsForCurrentCar(Action onSuccess = null)
    {
        LoadEvents(settings.Profile.PlayerCars.CurrentCar, onSuccess, null);
    }

    /// <summary>
    /// Drops the current car's events, with their prepared races, and loads them again.
    /// </summary>
    public void ForceReloadEventsForCurrentCar(Action onSuccess)
    {
        settings.Profile.PlayerCars.CurrentCar.ClearEvents();
        LoadEventsForCurrentCar(onSuccess);
    }

    /// <summary>
    /// Marks the events stale and tells the map, which reloads them on its own schedule.
    /// </summary>
    public void RefreshEvents()
    {
        IsEventsShouldRefresh = true;
        OnEventCooldownZero.Fire();
    }

    /// <summary>
    /// Loads the current car's events now, then tells the map.
    /// </summary>
    public void ForceRefreshEvents()
    {
        LoadEventsForCurrentCar(() => OnEventCooldownZero.Fire());
    }

    /// <summary>
    /// Fills the map's list from the current car's events and selects the given type, or the one
    /// last picked when none is given.
    /// </summary>
    public void SpawnEvents(EventType? eventType = null)
    {
        gameEventsList.RefillEvents(this);
        gameEventsList.SelectEventByType(eventType ?? LastSelectedEvent());
    }

    /// <summary>
    /// The type last picked on the map for the current car; training, which every car has, when
    /// none was picked.
    /// </summary>
    public EventType LastSelectedEvent()
    {
        return settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType ?? EventType.TRAINING;
    }

    /// <summary>
    /// Empties the map's list when the map closes; a race that was loading has left it.
    /// </summary>
    public void ClearEvents()
    {
        gameEventsList.Clear();
        IsGameEventLoading = false;
        IsRaceLoading = false;
    }

    public void StartRaceLoading()
    {
        IsRaceLoading = true;
    }

    #endregion

    #region Models

    /// <summary>
    /// Team tournaments, short-term leaderboards, car introductions and the realtime drag have
    /// models of their own (their briefings and the result screen read them).
    /// </summary>
    public GameEventModel CreateGameEventModel(GameEvent gameEvent)
    {
        GameEventModel model;
        switch (gameEvent.Type)
        {
            case EventType.TEAM_TOURNAMENT:
                model = new GameTeamEventModel();
                break;
            case EventType.SHORT_TERM_LEADERBOARD:
                model = new GameShortTermEventModel();
                break;
            case EventType.CAR_INTRODUCTION:
                model = new GameCarIntroEventModel();
                break;
            case EventType.REAL_TIME_SIMPLE:
                // Its briefing shows the distances, racers online and prize of the server's status.
                var realtime = new GameSimpleRTMEventModel();
                realtime.UpdateData(gameEvent);
                DependencyInjector.Resolve<DragRealtimeGameManager>().SendRealtimeStatusRequest(realtime.UpdateFromRegisterResponse, () => { });
                return realtime;
            default:
                model = new GameEventModel();
                break;
        }
        model.UpdateData(gameEvent);
        return model;
    }

    public GameEventModel CreateLockedGameEventModel(EventType eventType)
    {
        return new GameEventModel(eventType, true);
    }

    /// <summary>
    /// Training stands on the map even when the server sent none.
    /// </summary>
    public GameEventModel CreateFakeTrainingEvent()
    {
        return new GameEventModel(EventType.TRAINING, false);
    }

    /// <summary>
    /// The entry of a short-term leaderboard that has ended, from the profile's final stats.
    /// </summary>
    public GameEventModel CreateFakeShortTermLeaderboardEvent(ShortTermLeaderboardStats stats)
    {
        return new GameShortTermEventModel(stats);
    }

    public GameEventModel CreateFakeLeagueLeaderboardEvent(LeagueLeaderboardStats stats)
    {
        return new GameEventModel(EventType.LEAGUE_LEADERBOARD, false);
    }

    /// <summary>
    /// The team tournament entry of a team member before the server assigned the event.
    /// </summary>
    public GameEventModel CreateFakeTeamEvent(TeamEventRegisterResponse registration)
    {
        return new GameTeamEventModel(registration);
    }

    #endregion

    #region Preparing races

    /// <summary>
    /// The server's opponents for the event's next race, checked against the current car.
    /// </summary>
    protected abstract void RequestRacePrepare(GameEvent gameEvent, Action<RacePrepareResponse> onSuccess, Action<Exception> onFailure);

    /// <summary>
    /// Prepares the event's next race. A response carrying an error means the client's view of
    /// the event is out of date: onSyncLost.
    /// </summary>
    public virtual void PrepareRace(GameEvent gameEvent, Action onSuccess, Action onSyncLost, Action onFailure = null)
    {
        RequestRacePrepare(gameEvent, response =>
        {
            if (response.__isset.error)
            {
                gameEvent.InvalidateRacePrepareResponse();
                IsEventsShouldRefresh = true;
                onSyncLost.Fire();
                return;
            }
            gameEvent.SetRacePrepareResponse(response);
            onSuccess.Fire();
        }, exception => onFailure.Fire());
    }

    /// <summary>
    /// Prepares the race of the event selected on the map, unless it is prepared already or can't
    /// be raced, and shows the new opponents (else the event as it is).
    /// </summary>
    public void PrepareSelectedEvent()
    {
        var gameEvent = settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
        var teamEvent = gameEventsList.SelectedEvent as GameTeamEventModel;
        if (gameEvent == null && teamEvent != null && !teamEvent.IsLocked && settings.Profile.IsInTeam)
        {
            RegisterTeamEvent(teamEvent);
            return;
        }
        if (gameEvent == null || !gameEvent.IsRaceable || gameEvent.IsRacePrepareResponseValid() || gameEvent.TeamTournamentInIntermediateState)
        {
            IsGameEventLoading = false;
            if (gameEvent != null)
                gameEventsList.UpdateEvent(gameEvent);
            return;
        }

        IsGameEventLoading = true;
        PrepareRace(gameEvent, () =>
        {
            gameEventsList.UpdateEvent(gameEvent);
            IsGameEventLoading = false;
        }, () => IsGameEventLoading = false, () => IsGameEventLoading = false);
    }

    /// <summary>
    /// The team tournament before the car is entered in it: the team's registration enters the
    /// current car, and when the server then gives the car the tournament's event the events are
    /// loaded again with it selected.
    /// </summary>
    private void RegisterTeamEvent(GameTeamEventModel teamEvent)
    {
        IsGameEventLoading = true;
        client.TeamEventsRegister(settings.Profile, settings.Profile.PlayerCars.CurrentCar, null, (response, eventsResynced) =>
        {
            teamEvent.UpdateFromRegisterResponse(response);
            IsGameEventLoading = false;
            if (eventsResynced)
                LoadEventsForCurrentCar(() => SpawnEvents(EventType.TEAM_TOURNAMENT));
        }, (exception, eventsResynced) =>
        {
            IsGameEventLoading = false;
            DependencyInjector.Resolve<ErrorHandler>().Handle(exception);
        }, response =>
        {
            teamEvent.UpdateFromRegisterResponse(response);
            IsGameEventLoading = false;
        });
    }

    public void InvalidatePrepareRequest(GameEvent gameEvent)
    {
        gameEvent.InvalidateRacePrepareResponse();
    }

    /// <summary>
    /// Drops the prepared races of the current car's events that no longer fit them.
    /// </summary>
    public void CheckAndResetPrepares()
    {
        foreach (var gameEvent in settings.Profile.PlayerCars.CurrentCar.Events)
        {
            if (!gameEvent.IsRacePrepareResponseValid())
                gameEvent.InvalidateRacePrepareResponse();
        }
    }

    #endregion

    #region Team events

    /// <summary>
    /// A team event is named after the car it is restricted to, else after its type.
    /// </summary>
    public static string GetTeamEventName(TeamEventRestrictions restrictions, Settings settings)
    {
        if (restrictions != null && restrictions.__isset.carModel)
        {
            var car = settings.Cars[restrictions.CarModel];
            if (car != null)
                return car.Name;
        }
        return EventType.TEAM_TOURNAMENT.ToString().Localize();
    }

    public string GetTeamEventName(TeamEventRestrictions restrictions)
    {
        return GetTeamEventName(restrictions, settings);
    }

    /// <summary>
    /// The classes and tiers the event admits, e.g. "A/1, B/2".
    /// </summary>
    public string GetCarClasses(TeamEventRestrictions restrictions)
    {
        if (restrictions == null || restrictions.CarClassTiers == null)
            return string.Empty;
        return string.Join(", ", restrictions.CarClassTiers
            .Select(t => ("CarClass_" + t.CarClass).Localize() + "/" + ("CarTier_" + t.Tier).Localize())
            .ToArray());
    }

    /// <summary>
    /// Team events stay locked until the profile opens the team event group; the tooltip says what
    /// opens them.
    /// </summary>
    public bool CheckTeamEventsLocked(out string tooltip)
    {
        var locks = settings.Profile.Locks;
        if (locks.IsUnlocked(UnlockableContent.EVENT_GROUP_TEAM))
        {
            tooltip = string.Empty;
            return false;
        }
        tooltip = (locks.IsUnlocked(UnlockableContent.TEAM) ? "labelMapLockedEvent8" : "labelMapLockedEvent9").Localize();
        return true;
    }

    #endregion
}
