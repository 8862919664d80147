/*
 * Builds the map's event pins and the detail panels for several kinds of game event.
 * MapPinsHandler keeps one MapPinView per event type, places it at a pivot child found by name and
 * cached per type, and gives each pin its model and the map panel's click callback. Each pin
 * passes drags to the enclosing draggable panel. A release that was not a drag becomes either a
 * lock message or that callback. The event views each override InitLogic to switch child objects
 * on and off from a GameEventModel, and several of them poll in Update to refresh countdowns or
 * cooldown state against the server time in Settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using EVTELIX;
using Debug = UnityEngine.Debug;

using CAR = EVTELIX.Network.Thrift.Model.Car;


/// <summary>
/// Map marker for one event type. It shows the event name, a colour set chosen by index, and either
/// the event icon or a lock, and it turns a tap into either the click callback or the lock message.
/// </summary>
public class MapPinView : MonoBehaviour
{
    [Inject]
    private TickersManager tickersManager;
    [SerializeField] private UISprite iconLock;
    [SerializeField] private UISprite icon;
    [SerializeField] private BoxCollider boxCollider;
    [SerializeField] private GameObject selection;
    [SerializeField] private UILabel eventNameLabel;
    [SerializeField] private UISprite coloredBorderSprite;
    [SerializeField] private UISprite backgroundSprite;
    /// <summary>
    /// Init indexes this list with GameEventPinModel.EventIconColor, so it needs an entry for every
    /// colour index the models use; an index outside the list throws.
    /// </summary>
    [SerializeField] private List<Data3VerticalColors> colors = new List<Data3VerticalColors>();
    /// <summary>
    /// Alpha for the label and lock icon of a locked pin; unlocked pins use 1.
    /// </summary>
    [Range(0f, 1f)]
    [SerializeField] private float lockedPinIconAndLabelAlpha = 0.3f;


    /// <summary>
    /// Found once in Init by walking up the parent chain. If no parent panel exists it stays null,
    /// drags are ignored and every release counts as a tap.
    /// </summary>
    private NGUIExtensions.UIPanelDraggable draggablePanel;
    private Action onClickAction;
    /// <summary>
    /// Set by Init and read by Update, OnDrag and OnPress. IsLocked treats a pin with no model yet
    /// as locked.
    /// </summary>
    private GameEventPinModel pinData;

    public bool IsLocked { get { return pinData == null || pinData.Locked; } }

    /// <summary>
    /// Must run before the pin is pressed or dragged, because OnPress and OnDrag dereference
    /// pinData. Calling it again on a reused pin overwrites each visual and the click callback, so
    /// the pin keeps nothing from the previous event.
    /// </summary>
    public void Init(GameEventPinModel pinData, Action<EVTELIX.Network.Thrift.Model.EventType?> onClick)
    {
        DependencyInjector.Inject(this);
        if (draggablePanel == null)
        {
            draggablePanel = gameObject.GetFirstParentByType<NGUIExtensions.UIPanelDraggable>();
        }
        
        this.pinData = pinData;
        selection.SetActive(pinData.Selected);
        // Upper-cases the name and doubles each space, so "city race" is shown as "CITY  RACE".
        eventNameLabel.text = pinData.EventName.ToUpper().Replace(" ", "  ");
        var colors = this.colors[pinData.EventIconColor];
        coloredBorderSprite.color = colors.colorOne;
        coloredBorderSprite.colorSecond = colors.colorTwo;
        coloredBorderSprite.colorThird = colors.colorThree;

        iconLock.gameObject.SetActive(pinData.Locked);
        icon.gameObject.SetActive(!pinData.Locked);
        icon.spriteName = pinData.EventIcon;
        backgroundSprite.spriteName = pinData.BackgroundSprite;


        // Only the label and the lock icon are dimmed, because the event icon is already hidden
        // when the pin is locked.
        eventNameLabel.alpha = iconLock.alpha = pinData.Locked ? lockedPinIconAndLabelAlpha : 1f;
        // The lambda captures this call's pin model, so the callback receives the EventType the
        // pin was last initialised with.
        onClickAction = () => onClick(pinData.EventType);

    }

    /// <summary>
    /// The model's Selected flag can change after Init, so it is read again every frame rather than
    /// only at setup.
    /// </summary>
    private void Update()
    {
        if (pinData != null)
        {
            selection.SetActive(pinData.Selected);
        }
    }

    /// <summary>
    /// NGUI drag message. Locked pins do not pan the map, and a zero-length delta is not passed on
    /// to the panel.
    /// </summary>
    private void OnDrag(Vector2 delta)
    {
        if (pinData.Locked) { return; }

        if (draggablePanel != null && !delta.IsZero())
        {
            draggablePanel.Drag(delta);
        }
    }

    /// <summary>
    /// Acts only on release. If the panel reports that it was dragging, the release just ends the
    /// drag and does not count as a tap. Otherwise a locked pin shows its lock message through the
    /// ticker when it has one, and an unlocked pin runs the callback built in Init.
    /// </summary>
    private void OnPress(bool isPressing)
    {
        if (!isPressing)
        {
            // The flag is read before StopDragging runs, so the decision uses the state of the
            // gesture being released.
            var wasDragging = draggablePanel != null && draggablePanel.Dragging;
            if (draggablePanel != null) draggablePanel.StopDragging();
            if (wasDragging) { return; }

            if (pinData.Locked)
            {
                if (!string.IsNullOrEmpty(pinData.LockMessage))
                {
                    tickersManager.ShowMessage(pinData.LockMessage);
                }
            }
            else
            {
                onClickAction();
            }
        }
    }
}
/// <summary>
/// Keeps one MapPinView per event type and lays the pins out at positions read from children of
/// pivotsParent.
/// </summary>
public class MapPinsHandler : MonoBehaviour
{
    [Inject]
    private SystemTools systemTools;
    [SerializeField] private Transform pivotsParent;
    [SerializeField] private MapPinView pinPrefab;


    private NGUIExtensions.UIPanelDraggable draggablePanel;

    /// <summary>
    /// Resolved from the parent chain on first use and kept after that.
    /// </summary>
    private NGUIExtensions.UIPanelDraggable DraggablePanel
    {
        get
        {
            if (draggablePanel == null)
            {
                draggablePanel = gameObject.GetFirstParentByType<NGUIExtensions.UIPanelDraggable>();
            }
            return draggablePanel;
        }
    }

    /// <summary>
    /// Pivot position per event type, computed once. A cached entry does not change if gamepad
    /// presence or the pivot children change later.
    /// </summary>
    private readonly Dictionary<EVTELIX.Network.Thrift.Model.EventType, Vector3> pivotsCache = new Dictionary<EVTELIX.Network.Thrift.Model.EventType, Vector3>();
    /// <summary>
    /// Pins are created on demand and never destroyed. Init reuses them on every call and only
    /// hides the ones the new collection does not include.
    /// </summary>
    private readonly Dictionary<EVTELIX.Network.Thrift.Model.EventType, MapPinView> pins = new Dictionary<EVTELIX.Network.Thrift.Model.EventType, MapPinView>();

    private void Awake()
    {
        DependencyInjector.Inject(this);
    }

    /// <summary>
    /// Hides every pin, then shows, positions and initialises one pin per model. A null collection
    /// leaves the map empty. If two models share an EventType they share one pin, and the later
    /// model's position and data win.
    /// </summary>
    public void Init(VMMapPanel mapPanel, List<GameEventPinModel> collection)
    {
        Clear();
        if (collection == null) { return; }
        for(int i = 0; i < collection.Count; i++)
        {
            var pinModel = collection[i];
            var pin = GetPin(pinModel);
            pin.gameObject.SetActive(true);
            pin.transform.localPosition = GetPositionByEventType(pinModel.EventType);
            pin.Init(pinModel, mapPanel.OnPinClick);
        }
    }

    /// <summary>
    /// Hides the cached pins and also every direct child of this transform, so children that are
    /// not in the dictionary are hidden too.
    /// </summary>
    private void Clear()
    {
        foreach (var pin in pins)
        {
            pin.Value.gameObject.SetActive(false);
        }
        foreach (Transform pinTransform in this.transform)
        {
            pinTransform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the cached pin for the model's EventType. If there is none, it instantiates the
    /// prefab, names it after the type, attaches it through ResetTransform and stores it. A new pin
    /// starts inactive, and Init activates it.
    /// </summary>
    private MapPinView GetPin(GameEventPinModel pinModel)
    {
        if (!pins.ContainsKey(pinModel.EventType))
        {
            var pin = Instantiate(pinPrefab);
            pin.gameObject.SetActive(false);
            pin.name = "Pin-" + pinModel.EventType;
            var pinTransform = pin.transform;
            pinTransform.ResetTransform(this.transform);
            // Temporary position that Init overwrites with the pivot position straight after.
            pinTransform.localPosition = Vector3.right * 10000f;
            pins.Add(pinModel.EventType, pin);
            return pin;
        }
        else
        {
            return pins[pinModel.EventType];
        }
    }

    /// <summary>
    /// Looks for a pivotsParent child whose name matches the enum value's ToString; if there is
    /// none, the pin goes to the origin. With a gamepad present, a pivot below y = -170 is raised
    /// by 55, so y = -200 becomes -145 and y = -150 stays as it is. The cached value is a Vector3,
    /// but the Vector2 return type drops z.
    /// </summary>
    private Vector2 GetPositionByEventType(EVTELIX.Network.Thrift.Model.EventType eventType)
    {
        if (!pivotsCache.ContainsKey(eventType))
        {
            var localPosition = Vector3.zero;
            var pivotsT = pivotsParent.FindChild(eventType.ToString());
            if(pivotsT != null)
            {
                localPosition = pivotsT.localPosition;
            }
            if (systemTools.IsGamepadPresent() && localPosition.y < -170)
            {
                localPosition.y += 55;
            }
            pivotsCache.Add(eventType, localPosition);
        }
        
        return pivotsCache[eventType];
    }

    /// <summary>
    /// Pivot position offset by the draggable panel's current Shift. The panel is resolved lazily
    /// on first use.
    /// </summary>
    public Vector3 GetShiftedPositionByEventType(EVTELIX.Network.Thrift.Model.EventType eventType)
    {
        return GetPositionByEventType(eventType) + DraggablePanel.Shift;
    }
}
/// <summary>
/// Detail view for training, special race set, F2F and drivers battle events. InitLogic picks the
/// logo by event type. It then shows either the inactive drivers battle layout with a refresh
/// countdown, or the distance, stage or best time, opponent, bet and rewards.
/// </summary>
public class ModernEventView : GameEventViewExtended
{
    [Inject]
    private CarAssetManager carAssetManager;
    [Inject]
    private EVTELIX.Settings settings;
    [Inject]
    private GameEventManager gameEventManager;
    [SerializeField]
    private UIRect logoTrainingRect;
    [SerializeField]
    private UIRect logoSylatroRect;
    [SerializeField]
    private UIRect logoF2FRect;
    [SerializeField]
    private UIRect logoDriversBattle;
    [SerializeField]
    private UISprite distanceSprite;
    [SerializeField]
    private UILabel yourBestTimeLabel;
    [SerializeField]
    private UIRect opponentRect;
    [SerializeField]
    private UILabel opponentNameLabel;
    [SerializeField]
    private UILabel opponentTeamLabel;
    [SerializeField]
    private UITexture opponentCarTexture;
    [SerializeField]
    private RewardsView rewardsView;
    [SerializeField]
    private GameObject stageObject;
    [SerializeField]
    private GameObject distanceObject;
    [SerializeField]
    private GameObject bestTimeObject;
    [SerializeField]
    private GameObject opponentObject;
    [SerializeField]
    private GameObject refreshObject;
    [SerializeField]
    private UILabel stageLabel;
    [SerializeField]
    private GameObject driversBattleNotActive;
    [SerializeField]
    private NoBindingButton refreshButton;
    [SerializeField]
    private UILabel timerLabel;
    [SerializeField]
    private UILabel betLabel;
    [SerializeField]
    private GameObject betImage;
    [SerializeField]
    private GameObject betInfo;

    private GameEventModel gameEventModel;
    /// <summary>
    /// True only for a drivers battle that is not raceable; it gates the countdown in Update.
    /// </summary>
    private bool driversBattleDisabled = false;

    /// <summary>
    /// Counts down to the next activation only while the drivers battle is disabled. With no
    /// activation time set, the target is the current local time. The last argument is a callback
    /// that asks GameEventManager to refresh events.
    /// </summary>
    private void Update()
    {
        if (!driversBattleDisabled) { return; }

        var activationTime = gameEventModel.NextActivationTime != null ?
            gameEventModel.NextActivationTime.Value : 
            System.DateTime.Now;
        timerLabel.text = DateUtils.LocalizedTimeLeft(
            activationTime,
            settings.CurrentServerTime,
            null,
            null,
            () => gameEventManager.RefreshEvents());
    }

    /// <summary>
    /// Sets driversBattleDisabled and switches between two opposing groups. One group holds the
    /// refresh controls and the not-active notice; the other holds distance, opponent, best time,
    /// stage and the race button. The refresh button is shown in the disabled case but enabled only
    /// once CREW_PROMOTER is unlocked. Bet info and rewards are hidden only in the disabled case.
    /// The flag is returned so InitLogic can stop early.
    /// </summary>
    private bool CheckDriversBattle()
    {
        driversBattleDisabled = gameEventModel.EventType == EVTELIX.Network.Thrift.Model.EventType.DRIVERS_BATTLE
            && !gameEventModel.IsRaceable;
        
        driversBattleNotActive.SetActive(driversBattleDisabled);
        refreshButton.gameObject.SetActive(driversBattleDisabled);
        refreshButton.SetEnabled(settings.Profile.Locks.IsUnlocked(EVTELIX.Network.Thrift.Model.UnlockableContent.CREW_PROMOTER));
        refreshObject.SetActive(driversBattleDisabled);
        distanceObject.SetActive(!driversBattleDisabled);
        opponentObject.SetActive(!driversBattleDisabled);
        UIRectVisibilityHelper.SetVisibility(distanceSprite, !driversBattleDisabled);
        bestTimeObject.SetActive(!driversBattleDisabled);
        stageObject.SetActive(!driversBattleDisabled);
        raceButton.gameObject.SetActive(!driversBattleDisabled);
        if(driversBattleDisabled)
        {
            betInfo.SetActive(false);
            rewardsView.gameObject.SetActive(false);
        }

        return driversBattleDisabled;
    }

    /// <summary>
    /// gameEventModel must be stored first, because CheckDriversBattle and Update both read it.
    /// </summary>
    protected override void InitLogic(GameEventModel gameEvent)
    {
        gameEventModel = gameEvent;
        UIRectVisibilityHelper.SetVisibility(logoTrainingRect, gameEvent.EventType == EVTELIX.Network.Thrift.Model.EventType.TRAINING);
        UIRectVisibilityHelper.SetVisibility(logoSylatroRect, gameEvent.EventType == EVTELIX.Network.Thrift.Model.EventType.SPECIAL_RACE_SET);
        UIRectVisibilityHelper.SetVisibility(logoF2FRect, gameEvent.EventType == EVTELIX.Network.Thrift.Model.EventType.F2F);
        UIRectVisibilityHelper.SetVisibility(logoDriversBattle, gameEvent.EventType == EVTELIX.Network.Thrift.Model.EventType.DRIVERS_BATTLE);
        // A disabled drivers battle stops here, so the distance, stage, opponent and bet widgets
        // stay as CheckDriversBattle left them.
        if(CheckDriversBattle()) { return; }

        SetDistanceSprite(distanceSprite, gameEvent.Distance);

        // Stage-based modes show stage progress instead of a best time.
        bool isModeWithStage = 
            gameEvent.EventType == EVTELIX.Network.Thrift.Model.EventType.SPECIAL_RACE_SET
            || gameEvent.EventType == EVTELIX.Network.Thrift.Model.EventType.DRIVERS_BATTLE
        ;

        stageObject.SetActive(isModeWithStage);
        bestTimeObject.SetActive(!isModeWithStage);

        if (isModeWithStage)
        {
            // CurrentRace is zero-based, so CurrentRace 2 with TotalStages 5 reads as "<Stage>:
            // 3/5".
            stageLabel.text = string.Format("{0}: {1}/{2}", "labelStage".Localize(), gameEvent.CurrentRace + 1, gameEvent.TotalStages);
        }
        else
        {
            // The best time comes from the currently selected car's record for this distance, not
            // from the event.
            var playerRecords = settings.Profile.PlayerCars.CurrentCar.GetRecord(gameEvent.Distance);
            // The Thrift-generated __isset flag tells whether BestTime was sent; without it, the
            // label shows the localized N/A text.
            if (playerRecords != null && playerRecords.__isset.bestTime)
            {
                yourBestTimeLabel.text = Upgrades.FromFixedFloat(playerRecords.BestTime).ToLocalizedSec(3);
            }
            else
            {
                yourBestTimeLabel.text = "labelNA".Localize();
            }
        }
        if (gameEvent.SelectedOpponent != null)
        {
            UIRectVisibilityHelper.SetVisibility(opponentRect, true);
            opponentNameLabel.text = gameEvent.SelectedOpponent.Name;
            opponentTeamLabel.text = gameEvent.SelectedOpponent.TeamName;
            // The opponent's CarId indexes settings.Cars to find the car whose large thumbnail is
            // loaded.
            opponentCarTexture.mainTexture = carAssetManager.LoadLargeThumbnail(settings.Cars[gameEvent.SelectedOpponent.CarId]);
        }
        else
        {
            UIRectVisibilityHelper.SetVisibility(opponentRect, false);
            Debug.LogWarning("!!! WARNING !!! GameEventModel.SelectedOpponent is NULL. This should not be for this EventType, but it is in UI tests.");
        }

        // The bet label text is written even when the bet widgets are hidden.
        betImage.SetActive(gameEventModel.IsHaveBet);
        betInfo.SetActive(gameEventModel.IsHaveBet);
        betLabel.text = gameEventModel.Bet.ToString();

        if (!rewardsView.IsInvalid())
        {
            rewardsView.Apply(gameEvent);
        }
    }
}
/// <summary>
/// Shows the player and the selected opponent side by side, and applies rewards unless the base
/// view reports an error.
/// </summary>
public class RatingLadderView : GameEventViewExtended
{
    [SerializeField]
    private OpponentView playerView;
    [SerializeField]
    private OpponentView opponentView;
    [SerializeField]
    private RewardsView rewardsView;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        playerView.Init(gameEvent.Player, isPlayer: true);
        opponentView.Init(gameEvent.SelectedOpponent, isPlayer: false);
        if (!HasError)
        {
            rewardsView.Apply(gameEvent);
        }
    }
}
/// <summary>
/// InitLogic adds nothing to the base view.
/// </summary>
public class RealtimeMultiplayerEventView : BaseGameEventView
{
    protected override void InitLogic(GameEventModel gameEvent)
    {
    }
}
/// <summary>
/// Team event panel. It chooses one of four layouts from the assigned and started flags and hides
/// the normal content while the server is processing. It also fills in team statistics and keeps a
/// countdown to the event start running every frame.
/// </summary>
public class TeamEventView : BaseGameEventView
{
    [SerializeField]
    private GameObject serverInProgressObject;
    [SerializeField]
    private GameObject buttonEventsLocked;
    [SerializeField]
    private GameObject normalStateObject;
    [SerializeField]
    private GameObject AssignedObject;
    [SerializeField]
    private GameObject NotAssignedObject;
    [SerializeField]
    private GameObject assignedStartedObject;
    [SerializeField]
    private GameObject assignedNotStartedObject;
    [SerializeField]
    private GameObject notAssignedStartedObject;
    [SerializeField]
    private GameObject notAssignedNotStartedObject;
    [SerializeField]
    private GameObject assignableText1;
    [SerializeField]
    private GameObject assignableText2;
    [SerializeField]
    private GameObject notAssignableText1;
    [SerializeField]
    private GameObject notAssignableText2;

    [SerializeField]
    private UILabel[] timerLabels;
    [SerializeField]
    private UILabel restRacesLabel;
    [SerializeField]
    private UILabel currentDayLabel;
    [SerializeField]
    private UILabel teamMembersLabel;
    [SerializeField]
    private UILabel teamsLabel;
    [SerializeField]
    private UILabel participantsLabel;
    [SerializeField]
    private UILabel pointsCollectedLabel;
    [SerializeField]
    private TeamEventInfoHandler teamEventInfoHandler;
    [SerializeField]
    private TeamEventIconHandler assignedNotStatertedIcons;

    [SerializeField]
    private UIButtonN2O eventsStartedButton;
    [SerializeField]
    private UISprite eventsStartedButtonSprite;

    [SerializeField]
    private UISprite[] distanceSprites;

    private GameTeamEventModel gameEventModel;

    [Inject]
    private GameEventManager gameEventManager;
    [Inject]
    private EVTELIX.Settings settings;

    /// <summary>
    /// Shortcut to the team event data; it is valid only after InitLogic has cast and stored the
    /// model.
    /// </summary>
    private TeamEventInfoModel TeamEvent
    {
        get { return gameEventModel.TeamEvent; }
    }

    protected override void InitLogic(GameEventModel gameEvent)
    {
        // The cast throws for any model that is not a GameTeamEventModel, so this view must only
        // be given team event models.
        gameEventModel = (GameTeamEventModel)gameEvent;

        var isServerInProgress = TeamEvent.IsServerInProgress;
        var isStarted = TeamEvent.IsStarted;
        var isAssigned = TeamEvent.IsAssigned;

        serverInProgressObject.SetActive(isServerInProgress);
        buttonEventsLocked.SetActive(isServerInProgress);
        normalStateObject.SetActive(!isServerInProgress);

        AssignedObject.SetActive(isAssigned);
        NotAssignedObject.SetActive(!isAssigned);

        // Exactly one of these four objects is active. For example, assigned and not started shows
        // only assignedNotStartedObject.
        assignedStartedObject.SetActive(isAssigned && isStarted);
        assignedNotStartedObject.SetActive(isAssigned && !isStarted);
        notAssignedStartedObject.SetActive(!isAssigned && isStarted);
        notAssignedNotStartedObject.SetActive(!isAssigned && !isStarted);

        restRacesLabel.text = TeamEvent.RestRacesInfo;
        currentDayLabel.text = TeamEvent.CurrentDay.ToString();
        // Each count is appended straight after the localized prefix text; no separator is added
        // here.
        teamMembersLabel.text = "labelTeamMemberss".Localize() + TeamEvent.MembersCount;
        teamsLabel.text = "labelTeamss".Localize() + TeamEvent.TeamsCount;
        participantsLabel.text = "labelParticipp".Localize() + TeamEvent.ParticipantsCount;

        pointsCollectedLabel.text = TeamEvent.PointsCollected.ToString();

        // The info handler and the required-class icons are initialised only for the layout that
        // shows them.
        if (isAssigned && isStarted)
        {
            teamEventInfoHandler.Init(gameEventModel);
        }

        if (isAssigned && !isStarted)
        {
            assignedNotStatertedIcons.Init(TeamEvent.Name, TeamEvent.RequireClasses, TeamEvent.RequireCarId);
        }

        // Assignable drives the button and chooses between the two assignable texts and the two
        // not-assignable texts.
        eventsStartedButton.SetEnabled(TeamEvent.Assignable);
        eventsStartedButtonSprite.UpdateTransform(Time.frameCount);

        assignableText1.SetActive(TeamEvent.Assignable);
        assignableText2.SetActive(TeamEvent.Assignable);
        notAssignableText1.SetActive(!TeamEvent.Assignable);
        notAssignableText2.SetActive(!TeamEvent.Assignable);

        foreach (var distanceSprite in distanceSprites)
        {
            SetDistanceSprite(distanceSprite, gameEventModel.Distance);
        }

        UpdateTimer();
    }

    /// <summary>
    /// Writes the same time-left string into every timer label. Once server time reaches a positive
    /// start time, it requests an event refresh, and because Update calls this every frame, a
    /// request is made on each frame while that condition holds. A start time of 0 never triggers a
    /// refresh.
    /// </summary>
    private void UpdateTimer()
    {
        var eventStart = TeamEvent.StartTime;
        var timerStr = DateUtils.GetTimeLeft(eventStart, settings.CurrentServerTimeInt);
        for (var i = 0; i < timerLabels.Length; i++)
        {
            timerLabels[i].text = timerStr;
        }

        if (eventStart > 0 && settings.CurrentServerTimeInt >= eventStart)
        {
            gameEventManager.RefreshEvents();
        }
    }

    /// <summary>
    /// UpdateTimer reads TeamEvent, so this relies on InitLogic having run before the first frame.
    /// </summary>
    private void Update()
    {
        UpdateTimer();
    }
}
/// <summary>
/// Panel for an event tied to one car. It shows the car image, brand and name in every slot. For an
/// uncompleted event it then shows either started progress or the entry price, and either the prize
/// or the lock description.
/// </summary>
public class UCView : BaseGameEventView
{
    [Inject]
    private EVTELIX.Settings settings;
    [SerializeField]
    private GameObject completedObject;
    [SerializeField]
    private GameObject uncompletedObject;
    [SerializeField]
    private GameObject startedObject;
    [SerializeField]
    private GameObject notStartedObject;
    [SerializeField]
    private GameObject distanceObject;
    [SerializeField]
    private GameObject eventInfoObject;
    [SerializeField]
    private UILabel eventLockedLabel;
    [SerializeField]
    private UILabel enterPriceLabel;
    [SerializeField]
    private UILabel undergroundPrizeLabel;
    [SerializeField]
    private UITexture[] carModelTextures;
    [SerializeField]
    private UITexture[] carBrandTextures;
    [SerializeField]
    private UILabel[] carModelNames;
    [SerializeField]
    UILabel distanceLabel;
    [SerializeField]
    UILabel racesLeftLabel;
    [SerializeField]
    UILabel triesLeftLabel;
    [SerializeField]
    private UIButtonN2O buttonReturn;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        completedObject.SetActive(gameEvent.IsCompleted);
        uncompletedObject.SetActive(!gameEvent.IsCompleted);

        // One index, bounded by carModelTextures, walks all three arrays, so carBrandTextures and
        // carModelNames need at least as many entries.
        for (int i = 0; i < carModelTextures.Length; ++i)
        {
            carModelTextures[i].mainTexture = gameEvent.CarImage;
            carBrandTextures[i].mainTexture = gameEvent.BrandImage;
            carModelNames[i].text = gameEvent.CarName;
        }
        // A completed event skips the started, price and prize widgets entirely and leaves them in
        // whatever state they already had.
        if (!gameEvent.IsCompleted)
        {
            startedObject.SetActive(gameEvent.IsStarted);
            notStartedObject.SetActive(!gameEvent.IsStarted);

            if (gameEvent.IsStarted)
            {
                distanceLabel.text = gameEvent.DistanceString;
                racesLeftLabel.text = gameEvent.NumRacesLeft;
                triesLeftLabel.text = gameEvent.NumTriesLeft;
            }
            else
            {
                // Before the event starts, the distance block is hidden once the event is ready.
                distanceObject.SetActive(!gameEvent.IsReady);
                enterPriceLabel.text = gameEvent.EntranceFee;
            }

            eventInfoObject.SetActive(gameEvent.IsRaceable);
            eventLockedLabel.gameObject.SetActive(!gameEvent.IsRaceable);
            if (gameEvent.IsRaceable)
            {
                undergroundPrizeLabel.text = gameEvent.UndergroundPrize;
            }
            else
            {
                eventLockedLabel.text = gameEvent.Description;
            }          

        }
        // The return button follows IsRaceable in every state, including the completed one.
        buttonReturn.SetEnabled(gameEvent.IsRaceable);
    }
}
/// <summary>
/// Seasonal event panel. It swaps the distance for a cooldown timer and disables the race button
/// until RaceCooldownExpire has passed on the server clock.
/// </summary>
public class XmasEventView : GameEventViewExtended
{
    [Inject]
    private EVTELIX.Settings settings;

    [SerializeField]
    private UISprite distanceSprite;
    [SerializeField]
    private UILabel timerLabel;
    [SerializeField]
    private GameObject distanceGO;
    [SerializeField]
    private GameObject timerGO;

    private GameEventModel gameEventModel;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        gameEventModel = gameEvent;
        SetDistanceSprite(distanceSprite, gameEvent.Distance);

        UpdateRaceAvailableStatus();
    }

    private void Update()
    {
        // There is nothing to check until InitLogic has stored a model.
        if(gameEventModel == null) { return; }

        UpdateRaceAvailableStatus();
    }

    /// <summary>
    /// The race is enabled when there is no cooldown, or when the cooldown end is strictly earlier
    /// than server time; equal times still count as cooling down.
    /// </summary>
    private void UpdateRaceAvailableStatus()
    {
        if (gameEventModel.RaceCooldownExpire.HasValue)
        {
            IsRaceEnabled = gameEventModel.RaceCooldownExpire.Value.CompareTo(settings.CurrentServerTime) < 0;
        }
        else
        {
            IsRaceEnabled = true;
        }
    }

    /// <summary>
    /// Write-only switch between the distance layout and the timer layout. The remaining time is
    /// computed only when disabling, and UpdateRaceAvailableStatus disables only when
    /// RaceCooldownExpire has a value. For example, an expiry of 10:05:00 against a server time of
    /// 10:03:30 passes 1m30s to FormatHMS.
    /// </summary>
    private bool IsRaceEnabled
    {
        set
        {
            if (!value)
            {
                var cooldownRemain = gameEventModel.RaceCooldownExpire.Value - settings.CurrentServerTime;
                timerLabel.text = DateUtils.FormatHMS(cooldownRemain, true, true, true);
            }

            distanceGO.SetActive(value);
            timerGO.SetActive(!value);
            raceButton.SetEnabled(value);
        }
    }
}
/// <summary>
/// Base for screen controllers that take a typed data model; subclasses implement Init to receive
/// it.
/// </summary>
public abstract class AbstractScreenControllerInit<T> : ScreenController where T : AbstractDataModel
{
    public abstract void Init(T data);
}
/// <summary>
/// Short-term leaderboard event panel with three states: finished, restricted (not raceable) and
/// normal. Each state shows one subview and a matching set of buttons, and a time-left label
/// follows NextActivationTime every frame. Two public methods navigate away: one selects a fitting
/// car and opens the garage, the other opens the shop filtered to the event's car requirements.
/// </summary>
public class ShortTermLeaderboardEventView : BaseGameEventView
{
    [Inject]
    private EVTELIX.Settings settings;
    
    [Inject]
    private GameEventManager gameEventManager;

    [Inject]
    private UIManager uiManager;

    [SerializeField]
    private UISprite distanceSprite;
    [SerializeField]
    private GameObject timeLeftGO;
    [SerializeField]
    private UILabel timeLeftLabel;
    [SerializeField]
    private NguiLayouts.NguiLayoutFillHorizontal timeLeftLayout;
    /// <summary>
    /// Copied from the model in InitLogic; while it is null, the time-left label is never written.
    /// </summary>
    private DateTime? nextActivationTime;

    [SerializeField]
    private GameObject titleFinishedGO;

    [SerializeField]
    private ShortTermLeaderboardRestrictionsSubview blockRestricted;
    [SerializeField]
    private ShortTermLeaderboardNormalSubview blockNormal;
    [SerializeField]
    private ShortTermLeaderboardFinishedSubview blockFinished;
    
    [SerializeField]
    private UIButtonN2O garageButton;
    [SerializeField]
    private UIButtonN2O leaderboardButton;
    [SerializeField]
    private UIButtonN2O carsDealerButton;


    private GameShortTermEventModel gameEventModel;

    /// <summary>
    /// Requires a GameShortTermEventModel for the cast. IsCompleted is checked before IsRaceable,
    /// so a finished event shows the finished layout even when it is not raceable.
    /// </summary>
    protected override void InitLogic(GameEventModel gameEvent)
    {
        gameEventModel = (GameShortTermEventModel)gameEvent;
        SetDistanceSprite(distanceSprite, gameEventModel.Distance);
        nextActivationTime = gameEventModel.NextActivationTime;

        // Fills the label before the state branches. In the finished state timeLeftGO is hidden
        // afterwards, and UpdateTimeLeft then skips the layout pass.
        UpdateTimeLeft();

        if (gameEventModel.IsCompleted)
        {
            blockRestricted.gameObject.SetActive(false);
            blockNormal.gameObject.SetActive(false);
            blockFinished.gameObject.SetActive(true);

            raceButton.gameObject.SetActive(false);
            garageButton.gameObject.SetActive(false);
            leaderboardButton.gameObject.SetActive(true);
            carsDealerButton.gameObject.SetActive(false);

            timeLeftGO.SetActive(false);
            titleFinishedGO.SetActive(true);

            blockFinished.Init(gameEventModel);
        }
        else if (!gameEventModel.IsRaceable)
        {
            blockNormal.gameObject.SetActive(false);
            blockFinished.gameObject.SetActive(false);
            blockRestricted.gameObject.SetActive(true);

            raceButton.gameObject.SetActive(false);
            leaderboardButton.gameObject.SetActive(false);

            timeLeftGO.SetActive(true);
            titleFinishedGO.SetActive(false);

            // Restricted state: with a partly fitting car the player is sent to the garage,
            // otherwise to the car dealer, and exactly one of the two buttons is shown.
            garageButton.gameObject.SetActive(gameEventModel.ShortTermLeaderboardEvent.HavePartialApplicablePlayerCars);
            carsDealerButton.gameObject.SetActive(!gameEventModel.ShortTermLeaderboardEvent.HavePartialApplicablePlayerCars);

            blockRestricted.Init(gameEventModel);
        }
        else
        {
            blockRestricted.gameObject.SetActive(false);
            blockFinished.gameObject.SetActive(false);
            blockNormal.gameObject.SetActive(true);

            raceButton.gameObject.SetActive(true);
            garageButton.gameObject.SetActive(false);
            leaderboardButton.gameObject.SetActive(false);
            carsDealerButton.gameObject.SetActive(false);

            timeLeftGO.SetActive(true);
            titleFinishedGO.SetActive(false);

            blockNormal.Init(gameEventModel);
        }
    }

    /// <summary>
    /// Selects the first exactly matching car if there is one, otherwise the first partly matching
    /// one, otherwise keeps the current car. It then closes all views and loads the Garage scene
    /// from the callback given to OpenLoadingCars.
    /// </summary>
    public void SelectCarAndGoToGarage()
    {
        if (gameEventModel.ShortTermLeaderboardEvent.ExactApplicablePlayerCarIds.Length > 0)
        {
            settings.Profile.PlayerCars.TrySelectCarById(gameEventModel.ShortTermLeaderboardEvent.ExactApplicablePlayerCarIds[0]);
        }
        else if (gameEventModel.ShortTermLeaderboardEvent.PartialApplicablePlayerCarIds.Length > 0)
        {
            settings.Profile.PlayerCars.TrySelectCarById(gameEventModel.ShortTermLeaderboardEvent.PartialApplicablePlayerCarIds[0]);
        }


        uiManager.CloseAllViewsAndScreens();
        uiManager.OpenLoadingCars(() => {
            uiManager.LoadScene<VMGarageMain>("Garage");
        });
    }

    public void GoToShortTermLeaderboardFilteredShop()
    {
        // Resets the shared static filter first, so criteria from an earlier visit do not combine
        // with these.
        ShopMainController.Filter.Reset();

        var model = gameEventModel.ShortTermLeaderboardEvent;
        // Each requirement list narrows the shop only when it is not empty; an event with no
        // requirements opens the shop unfiltered.
        if (model.CarModelsRequired.Length > 0)
        {
            ShopMainController.Filter.SetModelIdsFilter(model.CarModelsRequired);
        }

        if (model.CarBrandsRequired.Length > 0)
        {
            ShopMainController.Filter.SetBrandsFilter(model.CarBrandsRequired);
        }

        if (model.CarClassesRequired.Length > 0)
        {
            ShopMainController.Filter.SetClassTiersFilter(model.CarClassesRequired);
        }

        uiManager.CloseAllViewsAndScreens();
        uiManager.LoadScene<ShopMainController>("Shop");
    }

    private void Update()
    {
        UpdateTimeLeft();
    }

    /// <summary>
    /// Redraws the countdown, passing a colour string for the time and a callback that forces an
    /// event refresh. With no activation time the label keeps its previous text.
    /// </summary>
    private void UpdateTimeLeft()
    {
        if (nextActivationTime == null)
        {
            return;
        }

        timeLeftLabel.text = DateUtils.LocalizedTimeLeft(
            nextActivationTime.Value,
            settings.CurrentServerTime,
            "00FF00",
            null,
            () => gameEventManager.ForceRefreshEvents()
        );

        if (timeLeftGO.activeSelf)
        {
            timeLeftLayout.ForceExecute();
        }
    }
}
