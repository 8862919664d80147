/*
 * Keeps the map's briefing panel in step with the selected game event, showing a loading object
 * while data loads or while one briefing closes before another opens. UpdateLoading, called from
 * outside, works out whether loading is under way and records the event type to show next. Update
 * then starts UpdateBriefing for that pending type, with briefingsChanging guarding against a
 * second run. UpdateBriefing first waits on CloseBriefingAndShowLoading, then opens or reuses a
 * briefing and initialises it with the event's data. Close stops all of this for good.
 */
using System;
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class MapBriefingsSubcontroller : MonoBehaviour
{
    [Inject]
    private GameEventManager gameEventManager;

    [Inject]
    private UIManager uiManager;

    [SerializeField]
    private GameObject loadingGO;

    [SerializeField]
    private GameObject contentGO;

    [SerializeField]
    private MapMainScreenController mapMainScreen;

    private AbstractMapBriefingController currentBriefing;

    /// <summary>
    /// Event type still waiting to be shown; null means nothing is pending. UpdateBriefing clears
    /// it when a change completes.
    /// </summary>
    private EventType? nextBriefingEventType;

    /// <summary>
    /// True while an UpdateBriefing run is in progress, so Update does not start a new coroutine
    /// every frame.
    /// </summary>
    private bool briefingsChanging;
    /// <summary>
    /// Set only by Close; after that, Update returns at once and never starts another briefing.
    /// </summary>
    private bool closed;

    public bool Loading { get; private set; }

    public event Action OnBriefingShown;

    void Awake()
    {
        DependencyInjector.Inject(this);
    }

    public void UpdateLoading()
    {
        bool isElementValid = gameEventManager.GameEventsList.IsSelectedElementValid();
        // Loading holds while the event list or a single event is loading, or while the selected
        // element is not valid.
        Loading = gameEventManager.IsEventsListLoading || gameEventManager.IsGameEventLoading || !isElementValid;

        if (!Loading)
        {
            // A type that is still pending means a change may be mid-flight. Stopping it and
            // clearing the flag lets Update restart with the newest selection.
            if (nextBriefingEventType != null)
            {
                StopAllCoroutines();
                briefingsChanging = false;
            }

            nextBriefingEventType = gameEventManager.GameEventsList.SelectedEventType;
        }
        else
        {
            // While loading, pending work is dropped and the current briefing is closed, so only
            // the loading object remains.
            StopAllCoroutines();
            nextBriefingEventType = null;
            briefingsChanging = false;
            StartCoroutine(CloseBriefingAndShowLoading());
        }
    }

    void Update()
    {
        if (closed)
        {
            return;
        }

        if (!Loading && nextBriefingEventType != null && !briefingsChanging)
        {
            StartCoroutine(UpdateBriefing());
        }
    }

    private IEnumerator UpdateBriefing()
    {
        if (nextBriefingEventType == null)
        {
            loadingGO.SetActive(true);

            if (currentBriefing != null)
            {
                currentBriefing.CloseScreen();
            }

            yield break;
        }

        briefingsChanging = true;
        Type nextBriefingType = GetBriefingTypeByEventType((EventType) nextBriefingEventType);

        yield return  StartCoroutine(CloseBriefingAndShowLoading(nextBriefingType));

        if (loadingGO.activeSelf)
        {
            loadingGO.SetActive(false);
        }

        // A briefing kept by CloseBriefingAndShowLoading already has the needed type and is
        // reused; only Init runs again.
        if (currentBriefing == null)
        {
            currentBriefing = uiManager.Open<AbstractMapBriefingController>(nextBriefingType, OnBriefingShown);
        }

        GameEventModel gameEventModel = gameEventManager.GameEventsList.GetGameEventData((EventType) nextBriefingEventType);

        // Without data for the event, the loading object comes back and the briefing is closed.
        if (gameEventModel == null)
        {
            loadingGO.SetActive(true);

            if (currentBriefing != null)
            {
                currentBriefing.CloseScreen();
            }

            yield break;
        }

        currentBriefing.Init(contentGO, gameEventModel, mapMainScreen.Race);

        // A briefing still animating in is waited on until fully shown before the change counts as
        // finished.
        if (currentBriefing.Showing)
        {
            while (!currentBriefing.Shown)
            {
                yield return null;
            }
        }

        yield return null;

        nextBriefingEventType = null;
        briefingsChanging = false;
    }

    private IEnumerator CloseBriefingAndShowLoading(Type nextBriefingType = null)
    {
        if (currentBriefing != null)
        {
            // A briefing that is already closed is dropped. One that is hiding is waited on until
            // it closes. One that is showing is waited on until shown, and may then be kept.
            if (currentBriefing.Closed)
            {
                currentBriefing = null;
            }
            else if (currentBriefing.Hiding)
            {
                while (currentBriefing != null && !currentBriefing.Closed)
                {
                    yield return null;
                }

                currentBriefing = null;
            }
            else if (currentBriefing.Showing)
            {
                while (currentBriefing != null && !currentBriefing.Shown)
                {
                    yield return null;
                }
            }

            // This is an exact runtime type match. For example, if a career briefing is open and
            // the next type is MapBriefingDefaultController, the career briefing is closed and
            // awaited. If the types match, it is kept.
            if (currentBriefing != null && currentBriefing.GetType() != nextBriefingType)
            {
                currentBriefing.CloseScreen();

                while (currentBriefing != null && !currentBriefing.Closed)
                {
                    yield return null;
                }

                currentBriefing = null;
            }
        }

        // The loading object is visible only when no briefing remains.
        loadingGO.SetActive(currentBriefing == null);
    }

    public void Close()
    {
        closed = true;
        StopAllCoroutines();
        nextBriefingEventType = null;

        if (currentBriefing != null)
        {
            // Closing a briefing mid-show is deferred to its OnShown callback, so the show
            // animation is not cut off.
            if (currentBriefing.Showing)
            {
                currentBriefing.Events.OnShown.Add(() =>
                {
                    currentBriefing.CloseScreen();
                    currentBriefing = null;
                });
            }
            else
            {
                currentBriefing.CloseScreen();
                currentBriefing = null;
            }
        }
    }

    /// <summary>
    /// Maps an event type to its briefing controller type; several event types share the default or
    /// modern controller. Any value not listed yields null.
    /// </summary>
    private static Type GetBriefingTypeByEventType(EventType eventType)
    {
        switch (eventType)
        {
            case EventType.CAREER:
                return typeof(MapBriefingCareerController);

            case EventType.TOURNAMENT:
            case EventType.RACE_SET:
            case EventType.BET_RACE_REACTION:
            case EventType.CONSUMABLE_ENGINE_UPG_KIT:
            case EventType.CONSUMABLE_FORCED_INDUCTION_KIT:
            case EventType.CONSUMABLE_CHIP_TUNING:
            case EventType.CONSUMABLE_TRANSMISSION_UPG_KIT:
            case EventType.CONSUMABLE_TIRE_PREP:
            case EventType.CONSUMABLE_CHASSIS_UPG_KIT:
            case EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT:
            case EventType.CONSUMABLE_NITROUS_KIT:
            case EventType.TOURNAMENT_UNDERGROUND:
            case EventType.RACE_SET_UNDERGROUND:
                return typeof(MapBriefingDefaultController);

            case EventType.UNDERGROUND_CHALLENGE:
                return typeof(MapBriefingUndergroundChallengeController);

            case EventType.RATING_LADDER:
                return typeof(MapBriefingRatingLadderController);

            case EventType.CLAN_TOURNAMENT:
                return typeof(MapBriefingClanTournamentController);

            case EventType.TEAM_TOURNAMENT:
                return typeof(MapBriefingTeamEventController);

            case EventType.CAR_INTRODUCTION:
                return typeof(MapBriefingCarIntroController);

            case EventType.DRIFT:
                return typeof(MapBriefingDriftController);

            case EventType.TRAINING:
            case EventType.F2F:
            case EventType.SPECIAL_RACE_SET:
            case EventType.DRIVERS_BATTLE:
                return typeof(MapBriefingModernEventsController);

            case EventType.REAL_TIME_SIMPLE:
                return typeof(MapBriefingRealtimeMultiplayerController);

            case EventType.SHORT_TERM_LEADERBOARD:
                return typeof(MapBriefingShortTermController);

            case EventType.XMAS:
                return typeof (MapBriefingXmasController);

            default:
                return null;
        }
    }
}
