/*
 * Loads game events for the current car, shows them on the map, and routes the Race button through
 * a chain of checks to a race scene or a popup. Refreshes are throttled by CheckEventsRefresh,
 * which has three outcomes: it reloads at once when the last race start response asks for it, it
 * sets needRefresh so Update reloads after MAX_TIME_FROM_LAST_REFRESH seconds of shown time, or it
 * spawns the cached events. Each load goes through gameEventManager.LoadEvents, whose success
 * callback calls SpawnEvents. SpawnEvents shows final stats and the first-visit intro, then closes
 * the loading overlay and starts the popup chain, whose end releases InputLocked. The four
 * gameEventManager subscriptions added in OnAwake are removed in OnClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using ShortOpponentCar = EVTELIX.Network.Thrift.Model.OpponentCar;
using GameEventCharcter = CharacterType;
using VMTeamEventStats = TeamEventStatsController;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class MapMainScreenController : ScreenController, IControlMessageReceiver, IControlGarageReceiver, IControlTeamChatReceiver {
	/// <summary>
	/// Seconds of shown time that must build up before a deferred refresh runs; OnShow presets the
	/// counter to this value so a stale list reloads on the next Update.
	/// </summary>
	private const float MAX_TIME_FROM_LAST_REFRESH = 3f;

	[Inject]
	private TeamsManager teamsManager;

	[Inject]
	private CareerManager careerManager;

	[Inject]
	private MechanicManager mechanicManager;

	[Inject]
	private EnvironmentManager environmentManager;

	[Inject]
	private UnlockedContentPopupManager unlockedManager;

	[Inject]
	private InAppPurchaseManager inAppPurchaseManager;

	[Inject]
	private MemoryCleaner memoryCleaner;

	[Inject]
	private GameEventManager gameEventManager;

	[Inject]
	private MarketManager inventoryManager;

	[Inject]
	private SystemTools systemTools;

	[Inject]
	private CarAssetManager carAssetManager;

	[Inject]
	private OfferManager offerManager;

    [Inject]
    private TickersManager tickersManager;

	[SerializeField]
	private MapBriefingsSubcontroller briefingsSubcontroller;
	
	[SerializeField]
	private UIButtonN2O buttonJoinTeam;
	
	[SerializeField]
	private UIButtonN2O buttonTeam;

	/// <summary>
	/// True until the first SpawnEvents run, which uses it to show either the intro popup or the
	/// forced career messages once per controller instance.
	/// </summary>
	private bool firstEventsSpawn = true;

	/// <summary>
	/// Keeps RefreshChat to one outstanding TryRefreshChat request; OnRefresh clears it.
	/// </summary>
	private bool chatRefreshing;

	/// <summary>
	/// Set by CheckEventsRefresh; Update runs the reload once timeFromLastRefresh reaches the
	/// limit, then clears it.
	/// </summary>
	private bool needRefresh;
	
	/// <summary>
	/// Grows by Time.deltaTime only while the screen is shown, and is reset to 0 whenever a refresh
	/// starts.
	/// </summary>
	private float timeFromLastRefresh;

	/// <summary>
	/// Locks input and reloads events. On success it spawns them (optionally focusing eventType)
	/// and updates the top bar. Only the failure callback unlocks here; after a success the lock
	/// stays until CheckAndShowPopups reaches its end.
	/// </summary>
	public void UpdateEvents(EventType? eventType = null) {
		InputLocked = true;
		gameEventManager.LoadEvents(settings.Profile.PlayerCars.CurrentCar, delegate {
			SpawnEvents(eventType);
			UpdateTopPanel();
		}, delegate {
			InputLocked = false;
		});
	}

	/// <summary>
	/// Input starts locked and is released either by the end of the popup chain after spawning or
	/// by a failed load.
	/// </summary>
	protected override void OnAwake() {
		InputLocked = true;
		briefingsSubcontroller.OnBriefingShown += UpdateTopPanel;
		gameEventManager.OnEventCooldownZero += CheckEventsRefresh;
		gameEventManager.OnLoadingChange += briefingsSubcontroller.UpdateLoading;
		gameEventManager.GameEventsList.OnSelectionChange += briefingsSubcontroller.UpdateLoading;
		gameEventManager.GameEventsList.OnSelectionRefresh += briefingsSubcontroller.UpdateLoading;
	}

	protected override void OnStart() {
		Time.timeScale = 1f;
		uiManager.TryCloseScreen<CarLikesSmallTickerController>();
		uiManager.Open<VMMapPanel>();
		inAppPurchaseManager.ProcessUnfinishedTransactions();
	}

	/// <summary>
	/// A stale list gets the timer preset so that the CheckEventsRefresh call below, which sets
	/// needRefresh, reloads on the very next Update instead of after 3 seconds.
	/// </summary>
	protected override void OnShow() {
		if (ShouldRefresh()) {
			timeFromLastRefresh = MAX_TIME_FROM_LAST_REFRESH;
		}
		
		CheckEventsRefresh();

		// Destroys the garage environment object if one is present, before memory is cleaned.
		if (environmentManager.GetAbstractGarageEnvironment() != null) {
			DestroyImmediate(environmentManager.GetAbstractGarageEnvironment().gameObject);
		}

		memoryCleaner.CleanMemory();

		mechanicManager.ShowWorkCompletePopup();

		UpdateTopPanel();
		UpdateTeamChatNewMessagesCount();
	}
	
	/// <summary>
	/// Runs when a layer above closes. The screen is re-pushed to WindowHistory, and the refresh
	/// check and top bar repeat because the data may have changed meanwhile.
	/// </summary>
	public override void OnLayerShown() {
		if (this.IsInvalid()) {
			return;
		}

		WindowHistory.Push(GetType());
		
		CheckEventsRefresh();
		UpdateTopPanel();
		UpdateTeamChatNewMessagesCount();
	}

	/// <summary>
	/// Back acts like the garage button, including its loading guards.
	/// </summary>
	public override void OnBackPressed() {
		OnControlGarageReceived();
	}

	/// <summary>
	/// Removes the gameEventManager handlers added in OnAwake and clears the spawned events.
	/// </summary>
	protected override void OnClose() {
		briefingsSubcontroller.Close();
		StopAllCoroutines();
		uiManager.TryCloseScreen<VMMapPanel>();
		gameEventManager.OnEventCooldownZero -= CheckEventsRefresh;
		gameEventManager.OnLoadingChange -= briefingsSubcontroller.UpdateLoading;
		gameEventManager.GameEventsList.OnSelectionChange -= briefingsSubcontroller.UpdateLoading;
		gameEventManager.GameEventsList.OnSelectionRefresh -= briefingsSubcontroller.UpdateLoading;
		gameEventManager.ClearEvents();
	}

	/// <summary>
	/// Ignored while a race or briefing is loading. The nested callbacks keep the order: loading
	/// overlay first, then the map panel closes, then the Garage scene loads with VMGarageMain.
	/// </summary>
	public void OnControlGarageReceived() {
		if (gameEventManager.IsRaceLoading || briefingsSubcontroller.Loading) {
			return;
		}

		briefingsSubcontroller.Close();
		StopAllCoroutines();
		uiManager.OpenLoadingCars(delegate {
			uiManager.TryCloseScreen<VMMapPanel>(delegate {
				uiManager.LoadScene<VMGarageMain>("Garage");
			});
		});
	}

	public void OnControlTeamChatReceived() {
		if (gameEventManager.IsRaceLoading || briefingsSubcontroller.Loading) {
			return;
		}

		uiManager.Open<VMTeamChat>();
	}

	/// <summary>
	/// Checks run in a fixed order and the first one that matches shows its message or screen and
	/// stops: blown engine, real-time search, event error, funds, finished team day, drift, not
	/// raceable. Only then is the opponent car resolved.
	/// </summary>
	public void Race() {
		if (InputLocked || gameEventManager.IsEventsListLoading || gameEventManager.IsRaceLoading || gameEventManager.IsGameEventLoading) {
			return;
		}

		PlayerCar currentCar = settings.Profile.PlayerCars.CurrentCar;

		if (currentCar.EngineBlown) {
			uiManager.Confirm("CAR_ENGINE_BLOWN", "buttonLabelGarage", OnControlGarageReceived, "labelNo");
			return;
		}

		GameEventModel currentSelectedEvent = gameEventManager.GameEventsList.SelectedEvent;

		// Real-time events skip every later check, including the error and funds tests, and go
		// straight to the online search screen.
		if (currentSelectedEvent.EventType == EventType.REAL_TIME_SIMPLE) {
			uiManager.Open<SearchOnlineLoadingController>();
			return;
		}

		if (!string.IsNullOrEmpty(currentSelectedEvent.ErrorMessage)) {
            tickersManager.ShowLocalizedMessage(currentSelectedEvent.ErrorMessage);
			return;
		}

		// Only a bet strictly above funds is refused: a bet of 500 with 500 funds passes.
		if (currentSelectedEvent.Bet > settings.Profile.Funds) {
			uiManager.Open<VMNotEnoughFunds>();
			return;
		}

		if (currentSelectedEvent.EventType == EventType.TEAM_TOURNAMENT && currentSelectedEvent.IsCompleted) {
			uiManager.Alert("labelTeamEventYouAreFinishedCurrentDay");
			return;
		}

		// Drift events load their scene directly, bypassing the opponent checks and ProcessRace.
		if (currentSelectedEvent.EventType == EventType.DRIFT) {
			uiManager.LoadScene("RaceDrift");
			return;
		}

		if (!currentSelectedEvent.IsRaceable) {
			return;
		}

		Car opponentCarEntity = null;
		// The opponent comes from the car's map-selected GameEvent, not from the GameEventModel
		// checked above.
		ShortOpponentCar shortOpponentCar = GetCurrentEvent().GetOpponentCar();
		int potentialRank = 0;
		if (shortOpponentCar != null) {
			potentialRank = shortOpponentCar.PotentialRank;
			opponentCarEntity = settings.Cars[shortOpponentCar.CarId];
		}

		// With no usable opponent the list is flagged stale. CheckEventsRefresh then sees
		// ShouldRefresh true and defers a reload instead of racing.
		if (opponentCarEntity == null) {
			Debug.Log(" !!! GameEvent opponent car is invalid. " + "shortOpponentCar [" + shortOpponentCar + "]\n" + GetCurrentEvent().Dump());
			gameEventManager.IsEventsShouldRefresh = true;
			CheckEventsRefresh();
			return;
		}
		
		// An opponent asset outside the whitelist brings up a choice: the store update, or racing
		// anyway through ProcessRace.
		if (!AssetsConfig.STOCK_CARS_WHITELIST.Contains(opponentCarEntity.AssetName)) {
			uiManager.Confirm("labelUpdateClientOrRidePlaceholder", "labelButtonUpdateNow", UpdateNow, "buttonLabelRace", ProcessRace);
			return;
		}

		// first upgrades tip
		if (currentSelectedEvent.EventType == EventType.CAREER &&
		    careerManager.IsEligibleForHint() &&
		    potentialRank > currentCar.CarRank &&
		    MathfUtils.Delta(potentialRank, currentCar.CarRank) >= 50) {
			// Shown only for career events the hint is allowed for, where the opponent's potential
			// rank is above the car rank and MathfUtils.Delta of the two is at least 50. The
			// primary button still races.
			RaceDebriefPopupConfig popupConfig = new RaceDebriefPopupConfig {
				PlayerCarRank = "" + currentCar.CarRank,
				OpponentCarRank = "" + potentialRank,
				ShowAdditionalButton = true,
				ShowCarUpgradeTexture = true,
				PlayerCarTexture = carAssetManager.LoadLargeThumbnail(currentCar),
				OpponentCarTexture = carAssetManager.LoadLargeThumbnail(opponentCarEntity),
				OpponentComplexity = currentSelectedEvent.SelectedOpponent.Complexity
			};

			// With an installable upgrade, the extra button opens the upgrade scene. Otherwise it
			// moves the map to the real-time event if the car has one, else to the short-term
			// leaderboard.
			bool anyUpgradeToInstall = inventoryManager.IsAnyUpgradeToInstall(currentCar);

			popupConfig.Title = anyUpgradeToInstall ? "labelTipTitle3".Localize() : "labelTipTitle4".Localize();
			popupConfig.Message = anyUpgradeToInstall ? "labelStartTipText1".Localize() : "labelStartTipText2".Localize();
			popupConfig.AdditionalBtnLabel = anyUpgradeToInstall ? "buttonLabelUpgrade".Localize() : "labelEarn".Localize();

			var neededEvent = settings.Profile.PlayerCars.CurrentCar.HaveEventWithType(EventType.REAL_TIME_SIMPLE) ? EventType.REAL_TIME_SIMPLE : EventType.SHORT_TERM_LEADERBOARD;
			popupConfig.OnAdditionalButtonPressed = anyUpgradeToInstall ? (Action) OpenUpgrades : () => {
				SelectEventType(neededEvent);
			};
			popupConfig.OnPrimaryButtonPressed = ProcessRace;
			popupConfig.PrimaryBtnLabel = "outOfMyWayBtn".Localize();
			uiManager.Open<VMAfterRaceDebriefPopup>().Init(popupConfig);
		}
		// car introductions: show roadmap screen
		else if (currentSelectedEvent.EventType == EventType.CAR_INTRODUCTION) {
			// The roadmap screen takes over here and this branch does not call ProcessRace. The
			// "as" cast yields null if the model is not a GameCarIntroEventModel.
			RaceCarIntroPopupConfig popupConfig = new RaceCarIntroPopupConfig {
				EventModel = currentSelectedEvent as GameCarIntroEventModel,
				ModelName = currentCar.ModelName
			};
			uiManager.Open<CarIntroRoadmapController>().Init(popupConfig);
		}
		// just ProcessRace
		else {
			ProcessRace();
		}
	}

	/// <summary>
	/// The car's own map-selected GameEvent, which holds the server responses RunRace and
	/// CheckEventsRefresh read.
	/// </summary>
	private GameEvent GetCurrentEvent() {
		return settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
	}

	private void UpdateNow() {
		systemTools.OpenAppInStore();
	}

	/// <summary>
	/// careerManager does its pre-race processing for the event and then continues with RunRace.
	/// </summary>
	private void ProcessRace() {
		careerManager.ProcessBeforeRace(GetCurrentEvent(), RunRace);
	}

	public void Rankings() {
		uiManager.Open<VMLeaderboard>();
	}

	public void Crew() {
		uiManager.Open<VMCrew>();
	}

	private void OpenUpgrades() {
		uiManager.CloseAllViewsAndScreens();
		uiManager.LoadScene<VMUpgradeCategories>("Garage");
	}

	/// <summary>
	/// Does nothing when the map panel is not open; otherwise it acts as a click on that event
	/// type's pin.
	/// </summary>
	private void SelectEventType(EventType eventType) {
		VMMapPanel screen = uiManager.GetScreen<VMMapPanel>();
		if (screen != null) {
			screen.OnPinClick(eventType);
		}
	}
	
	public void JoinTeam() {
		uiManager.Open<VMSearchTeam>();
	}
	
	/// <summary>
	/// The team is removed from teamsManager's cache before its info screen opens.
	/// </summary>
	public void Team() {
		teamsManager.RemoveFromCache(settings.Profile.TeamId);
		VMTeamInfo.OpenAndInit(uiManager, settings.Profile.TeamId, null, null);
	}

	/// <summary>
	/// Opening VMTopCarInfo first ensures the context exists before the map buttons are set. The
	/// bar shows the current car.
	/// </summary>
	private void UpdateTopPanel() {
		uiManager.Open<VMTopCarInfo>();
		N2ORootContext.GetContext<NDataTopCarInfo>().SetCar(settings.Profile.PlayerCars.CurrentCar);

		// Map buttons and quick info are set only while shown, since this also runs from load
		// callbacks and the briefing event.
		if (Shown) {
			NDataTopCarInfo.SetButtonsMap();
			
			NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
			context.QuickInfoActivate = true;
		}

		// Team candidates count as team-free here, so they see Join Team rather than Team.
		bool isTeamFree = settings.Profile.IsTeamFree || settings.Profile.IsTeamCandidate;
		if (isTeamFree) {
			// Returns early when the buttons already match, so UpdateBinding is not repeated.
			if (buttonJoinTeam.gameObject.activeSelf && !buttonTeam.gameObject.activeSelf) {
				return;
			}
			
			buttonJoinTeam.gameObject.SetActive(true);
			buttonJoinTeam.UpdateBinding();
			buttonTeam.gameObject.SetActive(false);
		} else {
			if (!buttonJoinTeam.gameObject.activeSelf && buttonTeam.gameObject.activeSelf) {
				return;
			}
			
			buttonJoinTeam.gameObject.SetActive(false);
			buttonTeam.gameObject.SetActive(true);
			buttonTeam.UpdateBinding();
		}
	}
	
	/// <summary>
	/// Chat polling, the team-stat check and the timer run only while shown. Example: needRefresh
	/// set with the timer at 0 reloads after 3 seconds of shown time.
	/// </summary>
	protected override void Update() {
		base.Update();

		if (Shown) {
			RefreshChat();
			ShowTeamEventFinalStats();
			timeFromLastRefresh += Time.deltaTime;
		}

		if (needRefresh && timeFromLastRefresh >= MAX_TIME_FROM_LAST_REFRESH) {
			needRefresh = false;
			timeFromLastRefresh = 0;
			Refresh();
		}

		inAppPurchaseManager.ProcessUnfinishedTransactionsWithDelay(Time.deltaTime);
	}

	private void RefreshChat() {
		if (chatRefreshing || !settings.Profile.IsInTeam) {
			return;
		}

		chatRefreshing = true;
		settings.Profile.TeamChat.TryRefreshChat(teamsManager, OnRefresh);
	}

	/// <summary>
	/// The unread count is updated only when a refresh happened, but the flag is cleared either way
	/// so the next shown frame can poll again.
	/// </summary>
	private void OnRefresh(bool refreshed) {
		if (refreshed) {
			UpdateTeamChatNewMessagesCount();
		}
		chatRefreshing = false;
	}

	/// <summary>
	/// Skipped outside a team, so the top bar keeps its last count.
	/// </summary>
	private void UpdateTeamChatNewMessagesCount() {
		if (!settings.Profile.IsInTeam) {
			return;
		}
		
		NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.TeamChatNewMessages = settings.Profile.TeamChat.NewMessagesCount;
	}
	
	/// <summary>
	/// Polls only while the selected event is a clan tournament that is not yet raceable. If it has
	/// no activation time, the current time is used. Once that time has passed on the server clock,
	/// the component is disabled so the reload is started only once; a failed reload enables it
	/// again.
	/// </summary>
	private void FixedUpdate() {
		if (settings == null || settings.Profile == null) {
			return;
		}
		
		GameEventModel eventData = gameEventManager.GameEventsList.SelectedEvent;
		if (eventData == null || eventData.EventType != EventType.CLAN_TOURNAMENT || eventData.IsRaceable) {
			return;
		}

		DateTime nextActivationTime = DateTime.Now;
		if (eventData.NextActivationTime != null) {
			nextActivationTime = (DateTime) eventData.NextActivationTime;
		}

		// Compared against server time, so a zero or negative gap (including the
		// no-activation-time fallback) starts the reload.
		TimeSpan timeLeft = nextActivationTime - settings.CurrentServerTime;
		if (timeLeft <= TimeSpan.Zero) {
			enabled = false;
			uiManager.OpenLoadingCars();
			gameEventManager.LoadEvents(settings.Profile.PlayerCars.CurrentCar, delegate {
				SpawnEvents(EventType.CLAN_TOURNAMENT);
				uiManager.CloseLoading();
			}, delegate {
				uiManager.CloseLoading();
				enabled = true;
			});
		}
	}

	/// <summary>
	/// True when no list load is running and any one of these holds: the manager flags the list
	/// stale, the last sync is missing or over an hour old, the team tournament's next day has
	/// begun, or the short-term event's activation time has been reached. Example: NextDayStartTime
	/// 1000 with server time 1001 is true.
	/// </summary>
	private bool ShouldRefresh() {
		PlayerCar playerCar = settings.Profile.PlayerCars.CurrentCar;

		var teamEvent = playerCar.Events.GetEvent(EventType.TEAM_TOURNAMENT);
		bool teamEventShouldRefresh = teamEvent != null && teamEvent.TeamEventInfo.NextDayStartTime < settings.CurrentServerTime.ToUnixTimestamp();

		var shortTermEvent = playerCar.Events.GetEvent(EventType.SHORT_TERM_LEADERBOARD);
		var shortTermEventShouldRefresh = shortTermEvent != null && shortTermEvent.NextActivationTime != null && shortTermEvent.NextActivationTime.Value.ToUnixTimestamp() <= settings.CurrentServerTime.ToUnixTimestamp();
		
		return !gameEventManager.IsEventsListLoading && (gameEventManager.IsEventsShouldRefresh || IsLastSyncMoreThenHourAgo(playerCar) || teamEventShouldRefresh || shortTermEventShouldRefresh);
	}
	
	/// <summary>
	/// A missing sync counts as stale. The bound is strict: 61 minutes is true, exactly 60 is
	/// false.
	/// </summary>
	private bool IsLastSyncMoreThenHourAgo(PlayerCar car) {
		return car.LastEventsSync == null || (DateTime.Now - car.LastEventsSync.Value).TotalHours > 1;
	}

	private void CheckEventsRefresh() {
		if (briefingsSubcontroller.Loading || gameEventManager.IsEventsListLoading) {
			return;
		}

		GameEvent currentEvent = settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
		// RequestEvents is cleared before reloading, so one race response forces only one
		// immediate refresh; it also bypasses the timer.
		if (currentEvent != null && currentEvent.RaceStartResponse != null && currentEvent.RaceStartResponse.RequestEvents) {
			currentEvent.RaceStartResponse.RequestEvents = false;
			timeFromLastRefresh = 0;
			Refresh();
		} else {
			if (ShouldRefresh()) {
				needRefresh = true;
			} else {
				SpawnEvents();
			}
		}
	}

	/// <summary>
	/// Same load as UpdateEvents, but without a focused event type or a top bar update.
	/// </summary>
	private void Refresh() {
		InputLocked = true;
		gameEventManager.LoadEvents(settings.Profile.PlayerCars.CurrentCar, delegate {
			SpawnEvents();
		}, delegate {
			InputLocked = false;
		});
	}

	/// <summary>
	/// The stats are shown once, because both fields are nulled after the standings open.
	/// </summary>
	private void ShowClanRaceFinalStats() {
		PlayerCar car = settings.Profile.PlayerCars.CurrentCar;
		if (car.FinalClanRaceStats != null) {
			uiManager.Open<VMClanRaceStandings>().SetFinalStats(car.FinalClanRaceStats, car.FinalClanMemberStats);
			car.FinalClanRaceStats = null;
			car.FinalClanMemberStats = null;
		}
	}
	
	/// <summary>
	/// Also runs on each shown frame from Update. The flag is cleared right after the request
	/// starts, so one state change makes one request. While the tournament is in its intermediate
	/// state the flag stays set, and the check retries later.
	/// </summary>
	private void ShowTeamEventFinalStats() {
		if (this.IsNull() || settings == null || settings.Profile == null) {
			return;
		}

		var teamEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.TEAM_TOURNAMENT);
		if (teamEvent != null && teamEvent.TeamTournamentInIntermediateState) {
			return;
		}
		
		if (settings.Profile.TeamEventStateChangedOnLastSync) {
			InputLocked = true;
			teamsManager.CheckTeamTournamentLeaderboard(delegate(List<TeamEventLeaderboard> entries) {
				InputLocked = false;

				if (entries != null && entries.Count > 0) {
					VMTeamEventStats screen = uiManager.Open<VMTeamEventStats>();
					screen.Init(entries);
				}
			}, delegate {
				InputLocked = false;
			});
			settings.Profile.TeamEventStateChangedOnLastSync = false;
		}
	}

	/// <summary>
	/// Does nothing during race loading. Order: final stats, manager spawn, panel refresh on the
	/// last selected type, first-spawn intro, underground reward, briefing loading, then the
	/// overlay closes and the popup chain starts.
	/// </summary>
	private void SpawnEvents(EventType? eventType = null) {
		if (gameEventManager.IsRaceLoading) {
			return;
		}

		ShowClanRaceFinalStats();
		ShowTeamEventFinalStats();

		gameEventManager.SpawnEvents();

		VMMapPanel screen = uiManager.GetScreen<VMMapPanel>();
		if (screen != null) {
			screen.RefreshCollection(gameEventManager.LastSelectedEvent());
		}

		// The intro needs all of these: the map never shown, career stage INTRO_RACE, and a career
		// event at race 0. MapShown becomes true either way, and the intro replaces the career
		// message chain on that spawn.
		if (firstEventsSpawn) {
			bool showIntro = false;
			if (!settings.Profile.MapShown) {
				GameEventModel careerEvent = gameEventManager.GameEventsList.GetGameEventData(EventType.CAREER);
				showIntro = settings.Profile.UserCareerStage == CareerStage.INTRO_RACE.getValue() && careerEvent != null && careerEvent.CurrentRace == 0;
				settings.Profile.MapShown = true;
			}
			
			if (showIntro) {
				VMGameEventsPopup.ShowPopup(uiManager, new GameEventsPopupConfig() {
					title = "labelWelcomePopupHeader".Localize(),
					message = "labelWelcomepopupText".Localize(),
					image = "Promoter-welcome",
					character = GameEventCharcter.Girl,
					mainButtonText = "labelWelcomepopupButton".Localize(),
					greenAdditionalButton = true
				});
			} else {
				careerManager.ForceMessages(AfterCarrerMessagesProcessed);
			}

			firstEventsSpawn = false;
		}

		CheckUndegroundChallengeReward();

		briefingsSubcontroller.UpdateLoading();
		uiManager.CloseLoading(CheckAndShowPopups);
	}

	/// <summary>
	/// Results open only for an assigned or completed event with no prize cards pending and a
	/// positive UCPrize.
	/// </summary>
	private void CheckUndegroundChallengeReward() {
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
		if (gameEvent == null) {
			return;
		}
		if (gameEvent.State == EventState.ASSIGNED || gameEvent.State == EventState.COMPLETED) {
			if (settings.Profile.Thrift.PrizeCards == null || settings.Profile.Thrift.PrizeCards.Count == 0) {
				if (settings.Profile.UCPrize > 0) {
					uiManager.Open<UndergroundResultsController>();
				}
			}
		}
	}

	/// <summary>
	/// The chain runs career messages, then unlock popups, then AfterLocksProcessed.
	/// </summary>
	private void AfterCarrerMessagesProcessed() {
		unlockedManager.ProcessUnlocksAndShowPopups(AfterLocksProcessed);
	}

	/// <summary>
	/// The promoter popup is offered at most once, guarded by PromoterRefreshPopupShowed. It needs
	/// CREW_PROMOTER unlocked and the last selected type to be clan tournament or drivers battle.
	/// </summary>
	private void AfterLocksProcessed() {
		if (settings.Profile.UpgradesUnlocks.Count > 0) {
			VMTopCarInfo topCarInfo = uiManager.GetScreen<VMTopCarInfo>();
			if (topCarInfo != null) {
				topCarInfo.ShowUpgradesTooltip();
			}
		}

		if (settings.Profile.ShowPromoterRacesEnd) {
			settings.Profile.ShowPromoterRacesEnd = false;
            tickersManager.ShowMessage("labelPromoterMultipFinisTiker");
		}

		if (settings.Profile.PromoterRefreshPopupShowed) {
			return;
		}

		// Open Club or driver's battle popup after promoter unlock
		if (!settings.Profile.Locks.IsUnlocked(UnlockableContent.CREW_PROMOTER)) {
			return;
		}

		EventType currentEvent = gameEventManager.LastSelectedEvent();
		if (currentEvent != EventType.CLAN_TOURNAMENT && currentEvent != EventType.DRIVERS_BATTLE) {
			return;
		}

		List<GameEventModel> gameEventList =
			gameEventManager.GameEventsList.GetGameEventDatasNewList(false, EventType.CLAN_TOURNAMENT, EventType.DRIVERS_BATTLE);

		// Only the first event that is unlocked but not raceable gets the popup; break ends the
		// search.
		foreach (GameEventModel eventModel in gameEventList) {
			if (eventModel.IsLocked || eventModel.IsRaceable) {
				continue;
			}

			EventType eventType = eventModel.EventType;

			settings.Profile.PromoterRefreshPopupShowed = true;
			VMGameEventsPopup.ShowPopup(uiManager, new GameEventsPopupConfig() {
				title = "labelNewServiceAvail".Localize(),
				message = "labelCrewPromoterUnllockPresent".Localize(),
				image = "Promoter-welcome",
				character = GameEventCharcter.Promoter,
				mainButtonText = "labelCrewTryServ".Localize(),
				greenAdditionalButton = true
			}, delegate {
				OnShowPromoterRefreshPopup(eventType);
			});
			break;
		}
	}

	/// <summary>
	/// The tab and race selection are queued on OnStarted, so they run once the promoter screen has
	/// started.
	/// </summary>
	private void OnShowPromoterRefreshPopup(EventType eventType) {
		PromoterController screen = uiManager.Open<PromoterController>();

		screen.Events.OnStarted.Add(delegate {
			screen.OpenEventsTab();

			if (eventType == EventType.CLAN_TOURNAMENT) {
				screen.SelectRaceClub();
			} else {
				screen.SelectDriversBattle();
			}
		});
	}

	/// <summary>
	/// An invalid prepare response or a set Thrift error only shows an alert. Otherwise
	/// StartRaceLoading makes the garage, chat and SpawnEvents paths ignore input, and RaceReaction
	/// loads for traffic-light events, Race for the rest.
	/// </summary>
	private void RunRace() {
		GameEvent currentGameEvent = GetCurrentEvent();
		if (!currentGameEvent.IsRacePrepareResponseValid()) {
			uiManager.Alert("SYNCHRONIZATION_LOST");
			return;
		}
		if (currentGameEvent.RacePrepareResponse.__isset.error) {
			uiManager.Alert(currentGameEvent.RacePrepareResponse.Error.ToString());
			return;
		}

		gameEventManager.StartRaceLoading();

		uiManager.CloseAllViewsAndScreens();
		uiManager.LoadScene(GetCurrentEvent().WithTrafficLight ? "RaceReaction" : "Race");
	}

	/// <summary>
	/// Tries popups in a fixed order. The first one shown gets this method as its close callback,
	/// so the chain starts again from the top. Input unlocks only when none shows. The short-term
	/// presentation also selects its pin before continuing.
	/// </summary>
	private void CheckAndShowPopups() {
		if (offerManager.ShowPremiumOfferPopup(CheckAndShowPopups)) {
			return;
		}

		if (offerManager.ShowBlueprintOfferPopup(CheckAndShowPopups)) {
			return;
		}

		if (offerManager.ShowNewCarsPopup(CheckAndShowPopups)) {
			return;
		}
		
		if (offerManager.ShowXmasIntroPopup(CheckAndShowPopups)) {
			return;
		}

		if (offerManager.ShowCarIntroGameEventPopup(CheckAndShowPopups)) {
			return;
		}
		if (offerManager.ShowCarIntroTopPrizes(CheckAndShowPopups)) {
			return;
		}
		if (offerManager.ShowCarIntroResult(CheckAndShowPopups)) {
			return;
		}
		if (offerManager.ShowShortTermPresentationPopup(delegate {
			SelectEventType(EventType.SHORT_TERM_LEADERBOARD);
			CheckAndShowPopups();
		})) {
			return;
		}
		if (offerManager.ShowShortTermLeaderboardFinalStats(CheckAndShowPopups)) {
			return;
		}
		if (VMJoinTeamPopup.ShowTeamJoinPopup(settings, uiManager, CheckAndShowPopups)) {
			return;
		}

		InputLocked = false;
	}
}
