/*
 * Map screen panel that builds one pin model per event for the current car and hands the list to
 * the pin and navigation handlers. RefreshCollection rebuilds everything. Available events come
 * first, then locked ones, then a team tournament pin and a short-term leaderboard pin when the
 * car's event list lacks them. Selection highlighting follows the selected type in the game event
 * manager's list, through a subscription made in OnAwake. With mapPanelOnly set, the panel neither
 * opens nor closes the main map screen controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMMapPanel : DeprecatedViewModelAbstract
{
    [Inject]
    private GameEventManager gameEventManager;

    [Inject]
    private OfflineModeManager offlineModeManager;

    [Inject]
    private TickersManager tickersManager;

    [SerializeField]
    private MusicController musicControllerPrefab;
    [SerializeField]
    private MapPinsHandler mapPinsHandler;
    [SerializeField]
    private MapCentererNew mapCentererNew;
    [SerializeField]
    private MapNavigationPinsHandler mapNavigationPinsHandler;
    [SerializeField]
    private BoxCollider mapCollider;

    [SerializeField]
    private bool wrapEventNames = true;

    public bool Loading;
    /// <summary>
    /// Types of the car's available events, rebuilt by each RefreshCollection so locked entries
    /// that duplicate them can be skipped.
    /// </summary>
    private HashSet<EventType> unlockedEvents = new HashSet<EventType>();
    /// <summary>
    /// Pin models in display order, cleared and refilled by RefreshCollection and shared with both
    /// pin handlers.
    /// </summary>
    private List<GameEventPinModel> gameEventPins = new List<GameEventPinModel>();
    /// <summary>
    /// Set by OpenMapPanelOnly. OnStart and OnClose check it to skip the main map screen
    /// controller.
    /// </summary>
    public bool mapPanelOnly;

    /// <summary>
    /// Marks exactly the pins whose type equals the given one. Every other pin is deselected,
    /// including any that was selected before.
    /// </summary>
    private void SetSelected(EventType eventType)
    {
        foreach (var gameEventPinModel in gameEventPins)
        {
            gameEventPinModel.Selected = gameEventPinModel.EventType.Equals(eventType);
        }
    }

    protected override void Update()
    {
        base.Update();
        // Runs every frame, so map clicks stay disabled for as long as a race is loading.
        mapCollider.enabled = !gameEventManager.IsRaceLoading;
    }

    protected override void OnAwake()
    {
        Loading = false;
        gameEventManager.GameEventsList.OnSelectionChange += GameEventsListOnSelectionChange;
    }

    protected override void OnStart()
    {
        // Input stays locked from start until OnShow releases it.
        InputLocked = true;

        if (mapPanelOnly)
        {
            return;
        }

        uiManager.Open<MapMainScreenController>();
    }

    protected override void OnShow()
    {
        InputLocked = false;
        InitMusic();
    }

    protected override void OnClose()
    {
        if (mapPanelOnly)
        {
            return;
        }

        // Only the non-panel-only path unsubscribes from selection changes. In panel-only mode the
        // handler added in OnAwake stays attached.
        uiManager.TryCloseScreen<MapMainScreenController>();
        gameEventManager.GameEventsList.OnSelectionChange -= GameEventsListOnSelectionChange;
    }

    /// <summary>
    /// Maps an event type to its map icon sprite name. Listed types get fixed names. For example,
    /// CONSUMABLE_NITROUS_KIT becomes "Consumable-NITROUS_KIT", and an unlisted CAREER becomes
    /// "Event-Map-Pin-Icon-CAREER".
    /// </summary>
    public static string GetMapIconName(EventType type)
    {
        switch (type)
        {
            case EventType.BET_RACE_REACTION:
                return "Event-Map-Pin-Icon-BET_RACE";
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
                return type.ToString().Replace("CONSUMABLE_", "Consumable-");
            case EventType.TOURNAMENT_UNDERGROUND:
                return "Event-Map-Pin-Icon-TOURNAMENT";
            case EventType.RACE_SET_UNDERGROUND:
                return "Event-Map-Pin-Icon-RACE_SET";
            case EventType.CLAN_TOURNAMENT:
                return "Event-Map-Pin-Icon-CLAN_F2F";
            case EventType.UNDERGROUND_CHALLENGE:
                return "Event-Map-Pin-UNDERGROUND";
            case EventType.SPECIAL_RACE_SET:
                return "Event-Map-Pin-Icon-RACE_SET";
            case EventType.DRIVERS_BATTLE:
                return "Event-Map-Pin-Icon-BATTLE";
            case EventType.XMAS:
                return "Event-Map-Pin-Icon-XMAS";
            case EventType.DRIFT:
                return "Event-Map-Pin-Icon-DRIFT";
            case EventType.REAL_TIME_SIMPLE:
                return "Event-Map-Pin-Icon-RTM";
            default:
                return "Event-Map-Pin-Icon-" + type;
        }
    }

    /// <summary>
    /// Only an unlocked XMAS event gets its own background. A locked XMAS event and all other types
    /// share the standard one.
    /// </summary>
    private static string GetBackgroundSpriteName(EventType type, bool isLocked)
    {
        if (!isLocked && type == EventType.XMAS)
        {
            return "Event-Map-Pin-Background-Big-Xmas";
        }

        return "Event-Map-Pin-Background-Big";
    }

    /// <summary>
    /// Returns a lock message key per event type and an empty string for unlisted types. The key
    /// for TEAM_TOURNAMENT depends on whether the profile has unlocked TEAM content.
    /// </summary>
    private string GetMapIconLockMessage(EventType type)
    {
        switch (type)
        {
            case EventType.TRAINING:
                return "labelMapLockedEvent1";
            case EventType.F2F:
                return "labelMapLockedEvent2";
            case EventType.UNDERGROUND_CHALLENGE:
                return "labelMapLockedEvent3";
            case EventType.CLAN_TOURNAMENT:
                return "labelMapLockedEvent4";
            case EventType.TOURNAMENT:
                return "labelMapLockedEvent5";
            case EventType.RATING_LADDER:
                return "labelMapLockedEvent6";
            case EventType.SPECIAL_RACE_SET:
                return "labelMapLockedEvent7";
            case EventType.TEAM_TOURNAMENT:
                return Settings.Profile.Locks.IsUnlocked(UnlockableContent.TEAM)
                    ? "labelMapLockedEvent8"
                    : "labelMapLockedEvent9";
            case EventType.DRIVERS_BATTLE:
                return "labelMapLockedEvent12";
            case EventType.XMAS:
                return "labelJBSoon";
            case EventType.REAL_TIME_SIMPLE:
                return "labelMapLockedEvent13";
            case EventType.SHORT_TERM_LEADERBOARD:
                return "labelShortTeamUnlockTikker";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Groups event types into icon color codes 1, 2 or 3, and 0 for every other type, including
    /// all consumables.
    /// </summary>
    private static int GetMapIconColor(EventType type)
    {
        switch (type)
        {
            case EventType.BET_RACE_REACTION:
            case EventType.TOURNAMENT_UNDERGROUND:
            case EventType.RACE_SET_UNDERGROUND:
            case EventType.SPECIAL_RACE_SET:
                return 1;
            case EventType.CAREER:
            case EventType.TRAINING:
            case EventType.RATING_LADDER:
            case EventType.TOURNAMENT:
            case EventType.RACE_SET:
            case EventType.CLAN_F2F:
            case EventType.CLAN_TOURNAMENT:
            case EventType.DRIVERS_BATTLE:
                return 2;
            case EventType.UNDERGROUND_CHALLENGE:
                return 3;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Rebuilds the pin list from scratch on each call. selectedModel only records whether the
    /// requested type got a pin; the actual highlight is taken from the game event manager's
    /// selected type, not from the argument. A locked pin never counts as the selected one.
    /// </summary>
    public void RefreshCollection(EventType selectedEventType)
    {
        if (this.IsInvalid())
        {
            return;
        }

        Loading = false;

        gameEventPins.Clear();
        unlockedEvents.Clear();

        var car = Settings.Profile.PlayerCars.CurrentCar;

        GameEventPinModel selectedModel = null;
        bool isOfficialTeamTournament = false;
        bool isOfficialTop = false;

        // Iterates over a copy of the car's event list. Duplicate event types would each get their
        // own pin.
        var gameEvents = new List<GameEvent>(car.Events);

        foreach (var gameEvent in gameEvents)
        {
            var model = new GameEventPinModel
            {
                EventType = gameEvent.Type,
                EventName = gameEvent.Name,
                Selected = false,
                Locked = false,
                LockMessage = GetMapIconLockMessage(gameEvent.Type),
                BackgroundSprite = GetBackgroundSpriteName(gameEvent.Type, false),
                EventIcon = GetMapIconName(gameEvent.Type),
                EventIconColor = GetMapIconColor(gameEvent.Type)
            };

            SetEventName(model);

            if (gameEvent.Type == selectedEventType)
            {
                selectedModel = model;
            }

            if (gameEvent.Type == EventType.TEAM_TOURNAMENT)
            {
                isOfficialTeamTournament = true;
            }

            if (gameEvent.Type == EventType.SHORT_TERM_LEADERBOARD)
            {
                isOfficialTop = true;
            }

            gameEventPins.Add(model);
            unlockedEvents.Add(gameEvent.Type);
        }

        // Locked events come as integers and are cast to EventType.
        foreach (var intEventType in car.LockedEvents)
        {
            var lockedEventType = (EventType)intEventType;

            // A locked team tournament is never pinned here, since the dedicated block below adds
            // that pin.
            if (lockedEventType == EventType.TEAM_TOURNAMENT)
            {
                continue;
            }

            // A type that is both available and locked keeps only its available pin and logs a
            // warning.
            if (unlockedEvents.Contains(lockedEventType))
            {
                Debug.LogWarning("Received unlocked event in lockedEvents list: " + lockedEventType);
                continue;
            }

            var model = new GameEventPinModel
            {
                EventType = lockedEventType,
                Selected = false,
                Locked = true,
                LockMessage = GetMapIconLockMessage(lockedEventType),
                BackgroundSprite = GetBackgroundSpriteName(lockedEventType, true),
                EventIcon = string.Empty,
                EventIconColor = 0
            };

            SetEventName(model);
            gameEventPins.Add(model);
        }

        // The team tournament pin appears even when the car has no such event. It is locked until
        // TEAM content is unlocked.
        if (!isOfficialTeamTournament)
        {
            var model = new GameEventPinModel
            {
                EventType = EventType.TEAM_TOURNAMENT,
                Selected = false,
                Locked = !Settings.Profile.Locks.IsUnlocked(UnlockableContent.TEAM),
                LockMessage = GetMapIconLockMessage(EventType.TEAM_TOURNAMENT),
                BackgroundSprite = GetBackgroundSpriteName(EventType.TEAM_TOURNAMENT, false),
                EventIcon = GetMapIconName(EventType.TEAM_TOURNAMENT),
                EventIconColor = GetMapIconColor(EventType.TEAM_TOURNAMENT)
            };

            SetEventName(model);

            // Hot fix for officials that dont locked (insert at the end)
            if (selectedEventType == EventType.TEAM_TOURNAMENT)
            {
                selectedModel = model;
            }

            gameEventPins.Add(model);
        }

        // The leaderboard pin is added only when profile short-term stats exist. Its name comes
        // from the server-provided localization, so SetEventName is not applied.
        if (!isOfficialTop && Settings.Profile.ShortTermStats != null)
        {
            var model = new GameEventPinModel
            {
                EventType = EventType.SHORT_TERM_LEADERBOARD,
                EventName = Settings.Profile.ShortTermStats.EventLocalizedName.ParseServerLocalization(),
                Selected = false,
                Locked = false,
                LockMessage = string.Empty,
                BackgroundSprite = GetBackgroundSpriteName(EventType.SHORT_TERM_LEADERBOARD, false),
                EventIcon = GetMapIconName(EventType.SHORT_TERM_LEADERBOARD),
                EventIconColor = GetMapIconColor(EventType.SHORT_TERM_LEADERBOARD)
            };

            if (selectedEventType == EventType.SHORT_TERM_LEADERBOARD)
            {
                selectedModel = model;
            }

            gameEventPins.Add(model);
        }

        mapPinsHandler.Init(this, gameEventPins);
        mapNavigationPinsHandler.Init(gameEventPins);

        // Highlighting is refreshed only if the requested type produced a pin.
        if (selectedModel != null)
        {
            GameEventsListOnSelectionChange();
        }
    }

    /// <summary>
    /// Fills a missing name with the localized event type name, then wraps long names when wrapping
    /// is enabled.
    /// </summary>
    private void SetEventName(GameEventPinModel pinData)
    {
        if (pinData.EventName == null)
        {
            pinData.EventName = pinData.EventType.ToString().Localize();
        }

        // Names of 15 characters or fewer stay on one line.
        if (!wrapEventNames || pinData.EventName.Length <= 15)
        {
            return;
        }

        // A newline goes before the first space. For example, "Underground Challenge" (21
        // characters) becomes "Underground", then a new line starting with " Challenge". A name
        // with no space, or with its first space at index 0, is left unchanged.
        var spacePosition = pinData.EventName.IndexOf(" ", StringComparison.Ordinal);
        if (spacePosition > 0)
        {
            pinData.EventName = pinData.EventName.Insert(spacePosition, "\n");
        }
    }

    private void InitMusic()
    {
        if (musicControllerPrefab == null)
        {
            return;
        }

        var musicController = Instantiate(musicControllerPrefab);
        if (musicController == null)
        {
            return;
        }

        // The UI camera's AudioListener is destroyed before the new music controller is
        // initialized.
        DestroyImmediate(uiManager.Camera.gameObject.GetComponent<AudioListener>());
        musicController.Init();
    }

    public static VMMapPanel OpenMapPanelOnly()
    {
        var uiManager = DependencyInjector.Resolve<UIManager>();
        var vmMapPanel = uiManager.Open<VMMapPanel>();

        // The flag is set on the instance returned by Open.
        vmMapPanel.mapPanelOnly = true;

        return vmMapPanel;
    }

    /// <summary>
    /// With no argument, the type currently selected in the event list is used. The map centers on
    /// the pin before anything else is decided.
    /// </summary>
    public void OnPinClick(EventType? eventType = null)
    {
        if (eventType == null)
        {
            eventType = gameEventManager.GameEventsList.SelectedEventType;
        }

        mapCentererNew.CenterMapOnPin(eventType.Value);

        // A player outside a team who clicks the team tournament gets a ticker message, and the
        // selection stays unchanged. Every other click selects the event, which in turn drives the
        // highlight through the selection change handler.
        if (eventType == EventType.TEAM_TOURNAMENT && eventType != null && !Settings.Profile.IsInTeam)
        {
            tickersManager.ShowMessage("labelTeamEventMember");
        }
        else
        {
            gameEventManager.GameEventsList.SelectEventByType(eventType.Value);
        }
    }

    private void GameEventsListOnSelectionChange()
    {
        var selectedEventType = gameEventManager.GameEventsList.SelectedEventType;
        SetSelected(selectedEventType);
    }
}
