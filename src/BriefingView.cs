/*
 * Shows the briefing for a chosen game event. SelectEvent looks up the event's data through the
 * injected GameEventManager, sets the title label, picks one of the serialized per-type view
 * components and hands the event to it. SwitchView keeps lastView so that, when a different view
 * is chosen, the previous one is hidden. Awake must run before any selection, because
 * gameEventManager is filled only there.
 */
using System;

using UnityEngine;

using EVTELIX.Network.Thrift.Model;
using EventType = EVTELIX.Network.Thrift.Model.EventType;


public class BriefingView : MonoBehaviour
{
    [SerializeField]
    private UIPanel loadingInfoPanel;

    [SerializeField]
    private UILabel eventNameLabel;

    [SerializeField] private CareerView careerGO;
    [SerializeField] private RatingLadderView ratingLadderGO;
    [SerializeField] private UCView ucGO;
    [SerializeField] private DefaultStageEventView defaultOpponentStageGO;
    [SerializeField] private DefaultBetEventView defaultOpponentBetGO;
    [SerializeField] private DefaultStageBetEventView defaultOpponentStageBetGO;
    [SerializeField] private ClanTournamentView clanTournamentGO;
    [SerializeField] private TeamEventView teamEventGO;
    [SerializeField] private XmasEventView xmasEventGO;
    [SerializeField] private CarIntroEventView carIntroGO;
    [SerializeField] private DriftEventView driftGO;
    [SerializeField] private ModernEventView modernEventView;
    [SerializeField] private RealtimeMultiplayerEventView rtmEventView;
    [SerializeField] private ShortTermLeaderboardEventView shortTermLeaderboardEventView;

    /// <summary>
    /// Filled by DependencyInjector.InjectObject in Awake, and SelectEvent reads it without a null
    /// check.
    /// </summary>
    [Inject] private GameEventManager gameEventManager;
    /// <summary>
    /// Game object of the view recorded by the latest SwitchView call; null until the first view is
    /// switched in.
    /// </summary>
    private GameObject lastView;

    private void Awake()
    {
        DependencyInjector.InjectObject(this);
    }

    /// <summary>
    /// Shows the loading panel when true and hides it when false; does nothing if the panel
    /// reference is not set.
    /// </summary>
    public void Loading(bool loading)
    {
        if (!loadingInfoPanel.IsNull())
            loadingInfoPanel.gameObject.SetActive(loading);
    }

    /// <summary>
    /// Returns early, leaving every view as it was, if this component or its game object is gone,
    /// or if no event data exists for the type.
    /// </summary>
    public void SelectEvent(EventType selectedEventType)
    {
        if (this.IsNull() || this.gameObject.IsNull())
            return;

        GameEventModel selectedEvent =
            gameEventManager.GameEventsList.GetGameEventData(selectedEventType, false);

        if (selectedEvent == null)
            return;

        // A given event name is upper-cased with each space doubled, so "Night Race" becomes
        // "NIGHT  RACE"; without a name, the event type's name is localized instead.
        eventNameLabel.text = (selectedEvent.EventName != null) 
            ? selectedEvent.EventName.ToUpper().Replace(" ", "  ")
                : selectedEvent.EventType.ToString().Localize();

        // Several event types share one view; TRAINING, F2F, SPECIAL_RACE_SET and DRIVERS_BATTLE
        // all use modernEventView.
        BaseGameEventView selectedViewScript;
        switch (selectedEvent.EventType)
        {
            case EventType.CAREER:
                selectedViewScript = careerGO;
                break;

            case EventType.TRAINING:
            case EventType.F2F:
            case EventType.SPECIAL_RACE_SET:
            case EventType.DRIVERS_BATTLE:
                selectedViewScript = modernEventView;
                break;

            case EventType.RATING_LADDER:
                selectedViewScript = ratingLadderGO;
                break;

            case EventType.TOURNAMENT:
            case EventType.RACE_SET:
            case EventType.CONSUMABLE_ENGINE_UPG_KIT:
            case EventType.CONSUMABLE_CHIP_TUNING:
            case EventType.CONSUMABLE_TIRE_PREP:
            case EventType.CONSUMABLE_CHASSIS_UPG_KIT:
            case EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT:
            case EventType.CONSUMABLE_NITROUS_KIT:
                selectedViewScript = defaultOpponentStageGO;
                break;

            case EventType.BET_RACE_REACTION:
                selectedViewScript = defaultOpponentBetGO;
                break;

            case EventType.CONSUMABLE_FORCED_INDUCTION_KIT:
            case EventType.CONSUMABLE_TRANSMISSION_UPG_KIT:
            case EventType.TOURNAMENT_UNDERGROUND:
            case EventType.RACE_SET_UNDERGROUND:
                selectedViewScript = defaultOpponentStageBetGO;
                break;

            case EventType.CLAN_TOURNAMENT:
                selectedViewScript = clanTournamentGO;
                break;

            case EventType.TEAM_TOURNAMENT:
                selectedViewScript = teamEventGO;
                break;

            case EventType.UNDERGROUND_CHALLENGE:
                selectedViewScript = ucGO;
                break;

            case EventType.XMAS:
                selectedViewScript = xmasEventGO;
                break;

            case EventType.CAR_INTRODUCTION:
                selectedViewScript = carIntroGO;
                break;

            case EventType.SHORT_TERM_LEADERBOARD:
                selectedViewScript = shortTermLeaderboardEventView;
                break;

            case EventType.DRIFT:
                selectedViewScript = driftGO;
                break;

            case EventType.REAL_TIME:
                selectedViewScript = rtmEventView;
                break;

            // Types without a view stop here after the label text has already changed, but the
            // label is not made visible and the current view stays.
            default:
                return;
        }

        // The previous view is hidden before the new one is initialised with the event data.
        SwitchView(selectedViewScript.gameObject);
        selectedViewScript.Init(selectedEvent);
        eventNameLabel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the event title so that it reappears only after SelectEvent reaches a matching view
    /// again.
    /// </summary>
    private void OnDisable()
    {
        if (eventNameLabel.IsNull() || eventNameLabel.gameObject.IsNull())
            return;
        eventNameLabel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns false and changes nothing when the same view is chosen again; otherwise deactivates
    /// the previously recorded view, records the new one and returns true.
    /// </summary>
    private bool SwitchView(GameObject selectedViewObject)
    {
        if (lastView == selectedViewObject)
            return false;

        if (lastView != null)
            lastView.SetActive(false);

        lastView = selectedViewObject;
        return true;
    }
}
