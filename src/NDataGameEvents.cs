/*
 * Keeps the bindable list of game-event entries for the current car and prepares whichever entry
 * is selected. RefillEvents rebuilds the list from the server's events, the locked event types and
 * a team tournament entry. A selection change goes through OnListSelectionChange to
 * PrepareSelectedEvent, which either asks the event manager to prepare a race or registers for the
 * team event over the network; callbacks then write the results back into the entry.
 * IsGameEventLoading is shared state: each path sets it true when it starts work and false when it
 * finishes or bails out. Each step re-reads the current car's events from settings.Profile rather
 * than keeping its own copy.
 */
using System;
using System.Collections.Generic;
using EZData;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

public class NDataGameEvents : Context
{
    [Inject]
    private GameEventManager gameEventManager;

    [Inject]
    private Settings settings;

    [Inject]
    private ErrorHandler errorHandler;

    [Inject]
    private Client networkClient;

    [Inject]
    private TeamLogoLibrary teamLogoLibrary;

   
    /// <summary>
    /// Raised by OnTeamEventTimerReachZero, after the event manager has been told to refresh its
    /// events.
    /// </summary>
    public event Action OnEventCooldownZero;

    

    /// <summary>
    /// Bindable flags behind the public properties below; the game-event flag starts true, so the
    /// view shows loading until a preparation path clears it.
    /// </summary>
    readonly Property<Boolean> privateIsEventsListLoadingProperty = new Property<Boolean>(false);
    readonly Property<Boolean> privateIsGameEventLoadingProperty = new Property<Boolean>(true);
    readonly Property<Boolean> privateIsRaceLoadingProperty = new Property<Boolean>(false);
    readonly Property<Boolean> privateHidePinsProperty = new Property<bool>(false);
    readonly Collection<NDataGameEvent> privateListProperty = new Collection<NDataGameEvent>();


    /// <summary>
    /// Dependencies are injected before the selection handler is attached, because the handler
    /// reads settings and the injected services.
    /// </summary>
    public NDataGameEvents()
    {
        DependencyInjector.InjectObject(this);

        List.OnSelectionChange += OnListSelectionChange;
    }

    /// <summary>
    /// A missing or locked selection only clears the loading flag. Otherwise every entry's Selected
    /// flag is set to match the selected index and the event type is stored as the current map
    /// type. Preparation is skipped while IsEventsListLoading is true, so filling the list starts
    /// no network work.
    /// </summary>
    private void OnListSelectionChange()
    {
        if (List.SelectedItem == null || List.SelectedItem.IsLocked)
        {
            IsGameEventLoading = false;
            return;
        }
        for (var i = 0; i < List.Count; i++)
        {
            var model = List.GetItem(i);
            model.Selected = (i == List.SelectedIndex);
        }
        settings.CurrentMapEventType = List.SelectedItem.EventType;
        if (IsEventsListLoading)
        {
            return;
        }
        PrepareSelectedEvent();
    }


    /// <summary>
    /// Rebuilds the list in three passes: one entry per server event, then a locked placeholder for
    /// each locked type id that has no unlocked entry, then a team tournament entry if no unlocked
    /// one exists. That entry is joinable for team members or leaders with the team group unlocked,
    /// otherwise locked. EventsBlocked is held around the rebuild and a single refresh is raised at
    /// the end. Loading is left true so the next preparation clears it.
    /// </summary>
    public void RefillEvents(ICollection<GameEvent> events, List<int> lockedEvents)
    {

        List.EventsBlocked = true;
        
        List.Clear();
        foreach (var gameEvent in events)
        {

            // The player's last chosen distance is applied before the entry is built; skipPrepare
            // is true so the rebuild starts no preparation.
            if (gameEvent.Type == EventType.RATING_LADDER)
            {
                ChangeRatingLadderDistance(gameEvent, settings.LastRatingLadderSelectedDistance, true);
            }
            List.Add(new NDataGameEvent(gameEvent, settings, teamLogoLibrary));
        }
        foreach (var i in lockedEvents)
        {
            // Locked ids arrive as ints and are cast to EventType; a type that already has an
            // unlocked entry is not added again.
            var et = (EventType) i;
            if (GetGameEventDataIndex(et) == -1)
            {
                List.Add(new NDataGameEvent(et));
            }
            
        }
        if (settings.Profile.Locks.IsUnlocked(UnlockableContent.EVENT_GROUP_TEAM)
            && (settings.Profile.IsTeamMember || settings.Profile.IsTeamLeader))
        {
            if (GetGameEventDataIndex(EventType.TEAM_TOURNAMENT) == -1)
            {
                // Built from a null game event, unlike the server-backed entries added above.
                List.Add(new NDataGameEvent(null, settings));
            }
        }
        else
        {
            if (GetGameEventDataIndex(EventType.TEAM_TOURNAMENT) == -1)
            {
                List.Add(new NDataGameEvent(EventType.TEAM_TOURNAMENT));
            }
        }

        List.EventsBlocked = false;
        List.InvokeOnCollectionRefresh();
        IsGameEventLoading = true;
    }

    /// <summary>
    /// Falls back in order: the requested type, then CAREER, then the first unlocked entry. For
    /// example, a type present only as a locked entry yields the unlocked CAREER entry if there is
    /// one. Nothing is selected when the list is empty or every entry is locked. Loading is raised
    /// before selecting.
    /// </summary>
    public void SelectEventByType(EventType eventType)
    {
        var index = GetGameEventDataIndex(eventType);
        if (index < 0 && !eventType.Equals(EventType.CAREER))
        {
            index = GetGameEventDataIndex(EventType.CAREER);
        }
        if (index < 0 && List.Count > 0)
        {
            for (var i = 0; i < List.Count; i++)
            {
                var nDataGameEvent = List.GetItem(i);
                if (!nDataGameEvent.IsLocked)
                {
                    index = i;
                    break;
                }
            }
        }
        if (index >= 0 && index < List.Count)
        {
            IsGameEventLoading = true;
            List.SelectItem(index);
        }
    }

    /// <summary>
    /// Entries with a non-zero EventId are prepared from the car's events; entries with a zero
    /// EventId go through team registration.
    /// </summary>
    private void PrepareSelectedEvent()
    {
        if (List.SelectedItem == null)
        {
            IsGameEventLoading = false;
            return;
        }
        if (List.SelectedItem.EventId != 0)
        {
            PrepareEvent(List.SelectedItem);
        }
        else
        {
            PrepareTeamEvent(List.SelectedItem);
        }
    }

    /// <summary>
    /// Registers the current car for the team event inside the error handler, which supplies
    /// onFailure. There are three callbacks. The first rebuilds and reselects the list when the
    /// server reports resynced events, then updates the entry. The second passes the exception to
    /// onFailure. The third only updates the entry. Each callback clears IsGameEventLoading.
    /// </summary>
    private void PrepareTeamEvent(NDataGameEvent gameEventData)
    {
        IsGameEventLoading = true;
        errorHandler.Execute((onFailure) =>
        {
            networkClient.
                TeamEventsRegister(settings.Profile, settings.Profile.PlayerCars.CurrentCar, null, 
                (response, eventsResynced) =>
                {
                    // RefillEvents and SelectEventByType both leave loading true; the update that
                    // follows clears it.
                    if (eventsResynced)
                    {
                        var currentCar = settings.Profile.PlayerCars.CurrentCar;
                        RefillEvents(currentCar.Events, currentCar.LockedEvents);
                        SelectEventByType(EventType.TEAM_TOURNAMENT);
                    }
                    gameEventData.UpdateTeamEvent(response, settings);
                    IsGameEventLoading = false;
                },
                    (exception, eventsResynced) =>
                    {
                        IsGameEventLoading = false;
                        onFailure(exception);
                    },
                    (response) =>
                    {
                        gameEventData.UpdateTeamEvent(response, settings);
                        IsGameEventLoading = false;
                    });
        });
    }

    /// <summary>
    /// Sends a race preparation only when the car's event has no valid prepare response, is
    /// raceable and is not in an intermediate team tournament state. Otherwise the entry is
    /// refreshed from the event as it stands.
    /// </summary>
    private void PrepareEvent(NDataGameEvent gameEventData)
    {

        var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(gameEventData.EventType);
        if (!gameEvent.IsRacePrepareResponseValid() && gameEvent.IsRaceable && !gameEvent.TeamTournamentInIntermediateState)
        {

            // An underground challenge that cannot start is shown without preparation.
            if (CheckUndergroundEvent(gameEventData, gameEvent)) return;

            IsGameEventLoading = true;
            settings.CurrentMapEventType = gameEvent.Type;
            gameEventManager.
                PrepareRace(gameEvent,
                    () =>
                    {
                        // Re-reads the car's event by type instead of using the captured object,
                        // so the entry shows whatever event object the car holds after
                        // preparation.
                        gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(gameEventData.EventType);
                        UpdateEvent(gameEventData, gameEvent);
                    },
                    () =>
                    {
                        IsGameEventLoading = false;

                        // If the car no longer has an event with this id, the selection falls back
                        // to CAREER.
                        var data = settings.Profile.PlayerCars.CurrentCar.GetGameEvent(gameEvent.Id);
                        if (data == null)
                        {
                            SelectEventByType(EventType.CAREER);
                        }
                    },
                       
                    () =>
                    {
                        IsGameEventLoading = false;
                    });
        }
        else
        {
            UpdateEvent(gameEventData, gameEvent);
        }


    }

    /// <summary>
    /// Returns true when the entry was handled here and preparation must be skipped: an underground
    /// challenge not in STARTED state, or one rejected with INVALID_RECORD_RACE_TIME. A startable
    /// challenge has its ManualDistance cleared before preparation. Other event types return false
    /// and are left unchanged.
    /// </summary>
    private bool CheckUndergroundEvent(NDataGameEvent gameEventData, GameEvent gameEvent)
    {
        if (gameEvent.Type == EventType.UNDERGROUND_CHALLENGE)
        {
            if (gameEvent.State != EventState.STARTED ||
                (gameEvent.RestrictionError != null && gameEvent.RestrictionError.ErrorCode == RestrictionErrorCode.INVALID_RECORD_RACE_TIME))
            {
                UpdateEvent(gameEventData, gameEvent);
                return true;
            }
            gameEvent.ManualDistance = null;
        }
        return false;
    }

    /// <summary>
    /// Copies the event into the entry, clears loading and raises one collection refresh so bound
    /// views redraw.
    /// </summary>
    private void UpdateEvent(NDataGameEvent gameEventData, GameEvent gameEvent)
    {
        gameEventData.UpdateByGameEvent(gameEvent, settings, teamLogoLibrary);
        IsGameEventLoading = false;
        List.InvokeOnCollectionRefresh();
    }

    /// <summary>
    /// Linear search that returns the first entry of the type, skipping locked entries unless
    /// allowLocked is set. So if a locked and an unlocked entry share a type, the unlocked one is
    /// returned. Returns null when nothing matches.
    /// </summary>
    public NDataGameEvent GetGameEventData(EventType eventType, bool allowLocked = false)
    {
        for (var i = 0; i < List.Count; i++)
        {
            var nDataGameEvent = List.GetItem(i);
            if (nDataGameEvent.EventType.Equals(eventType))
            {
                if (allowLocked || !nDataGameEvent.IsLocked)
                {
                    return nDataGameEvent;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Same search as GetGameEventData but returns the index, or -1. Because locked entries are
    /// skipped by default, a locked placeholder never stops RefillEvents from adding an entry.
    /// </summary>
    private int GetGameEventDataIndex(EventType eventType, bool allowLocked = false)
    {
        for (var i = 0; i < List.Count; i++)
        {
            var nDataGameEvent = List.GetItem(i);
            if (nDataGameEvent.EventType.Equals(eventType))
            {
                if (allowLocked || !nDataGameEvent.IsLocked)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Requires a selected item. Rating ladder changes go through preparation. Underground
    /// challenge changes only set ManualDistance and refresh the selected entry, and only when no
    /// distance was set or the new one differs. Other types are ignored.
    /// </summary>
    public void ChangeSelectedEventDistance(Distance distance)
    {
        if (List.SelectedItem.EventType == EventType.RATING_LADDER)
        {
            var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.RATING_LADDER);
            ChangeRatingLadderDistance(gameEvent, distance, false);
        }
        else if (List.SelectedItem.EventType == EventType.UNDERGROUND_CHALLENGE)
        {
            var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
            if (gameEvent.ManualDistance == null || distance != gameEvent.ManualDistance.Value)
            {
                gameEvent.ManualDistance = distance;
                List.SelectedItem.UpdateByGameEvent(gameEvent, settings, teamLogoLibrary);
            }
        }
    }

    /// <summary>
    /// Races the current car's rating ladder at the given distance from now on.
    /// </summary>
    public void ChangeRatingLadderDistance(Distance distance)
    {
        var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.RATING_LADDER);
        ChangeRatingLadderDistance(gameEvent, distance, false);
    }

    /// <summary>
    /// Acts only on a raceable rating ladder with no restriction error, and only when the distance
    /// differs from ManualDistance; a null ManualDistance counts as different. It stores the
    /// distance on the event and in settings, invalidates the manager's prepare request, and
    /// re-prepares the selection unless skipPrepare is set.
    /// </summary>
    private void ChangeRatingLadderDistance(GameEvent gameEvent, Distance distance, bool skipPrepare)
    {
        if (gameEvent != null && gameEvent.Type == EventType.RATING_LADDER && gameEvent.IsRaceable && gameEvent.RestrictionError == null)
        {
            if (distance != gameEvent.ManualDistance)
            {
                IsGameEventLoading = true;

                gameEvent.ManualDistance = distance;
                gameEventManager.InvalidatePrepareRequest(gameEvent);

                settings.LastRatingLadderSelectedDistance = distance;
                if (!skipPrepare)
                {
                    PrepareSelectedEvent();
                }
            }
        }
    }

    /// <summary>
    /// The refresh flag is set before listeners are notified, so a handler that reloads already
    /// sees it.
    /// </summary>
    public void OnTeamEventTimerReachZero()
    {
        gameEventManager.IsEventsShouldRefresh = true;
        OnEventCooldownZero.FireEvent();
    }

    #region Properties
    /// <summary>
    /// Each flag is exposed twice: as the Property object for binding and as a plain bool that
    /// reads and writes through it.
    /// </summary>
    public Property<Boolean> IsEventsListLoadingProperty
    {
        get
        {
            return privateIsEventsListLoadingProperty;
        }
    }

    public Boolean IsEventsListLoading
    {
        get
        {
            return IsEventsListLoadingProperty.GetValue();
        }
        set
        {
            IsEventsListLoadingProperty.SetValue(value);
        }
    }

    public Property<Boolean> IsGameEventLoadingProperty
    {
        get
        {
            return privateIsGameEventLoadingProperty;
        }
    }

    public Boolean IsGameEventLoading
    {
        get
        {
            return IsGameEventLoadingProperty.GetValue();
        }
        set
        {
            IsGameEventLoadingProperty.SetValue(value);
        }
    }

    public Property<Boolean> IsRaceLoadingProperty
    {
        get
        {
            return privateIsRaceLoadingProperty;
        }
    }

    public Boolean IsRaceLoading
    {
        get
        {
            return IsRaceLoadingProperty.GetValue();
        }
        set
        {
            IsRaceLoadingProperty.SetValue(value);
        }
    }

    public Property<Boolean> HidePinsProperty
    {
        get
        {
            return privateHidePinsProperty;
        }
    }

    public Boolean HidePins
    {
        get
        {
            return HidePinsProperty.GetValue();
        }
        set
        {
            HidePinsProperty.SetValue(value);
        }
    }

    /// <summary>
    /// The bindable entry collection; its selection changes drive OnListSelectionChange.
    /// </summary>
    public Collection<NDataGameEvent> List
    {
        get
        {
            return privateListProperty;
        }
    }
    #endregion
}
