/*
 * Runs the map screen where the player picks and starts events. It loads the event list through
 * the game event manager, spawns the result into the map panel, and guards the race button with a
 * chain of checks. Input is locked while loading or while a child view is open, and most paths
 * release it through a callback: a view's hidden callback, a load failure, or the end of the offer
 * popup chain. Refreshes are deferred: CheckEventsRefresh raises a flag, and Update runs the
 * reload once at least three seconds have passed since the last one. Handlers subscribed in
 * OnAwake are removed in OnCloseEvent.
 */
using System;
using GPGSUtils;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using static EVTELIX.Upgrades;
using UnityEngine;
using Debug = UnityEngine.Debug;
using ShortOpponentCar = EVTELIX.Network.Thrift.Model.OpponentCar;
using GameEventCharcter = CharacterType;
using VMTeamEventStats = TeamEventStatsController;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class VMMapScreen : VMHistoryAware
   {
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
        private RealtimeGameManager realtimeGameManager;

        [SerializeField]
        private BriefingView briefingView;
        [SerializeField]
        private UIButtonN2O buttonJoinTeam;
        [SerializeField]
        private UIButtonN2O buttonTeam;

        /// <summary>
        /// Guards against overlapping team chat refreshes. RefreshChat sets it, and OnRefresh
        /// clears it whatever the result.
        /// </summary>
        private bool chatRefreshing;
        /// <summary>
        /// Set by CheckEventsRefresh when a reload is due. Update consumes it and resets it once
        /// the three-second gate has passed.
        /// </summary>
        private bool needRefresh;
        /// <summary>
        /// Seconds accumulated in Update since the last reload. It is reset to 0 whenever Update or
        /// CheckEventsRefresh starts a reload.
        /// </summary>
        private float timeFromLastRefresh;

        /// <summary>
        /// Set when SpawnEvents closes the loading view. The next OnLayerShown then skips its
        /// refresh check and chat count update once.
        /// </summary>
        private bool ignoreNextLayerShown;
        /// <summary>
        /// Makes the welcome popup and the career message chain run only on the first spawn in this
        /// screen's lifetime.
        /// </summary>
        private bool firstEventsSpawn = true;
        /// <summary>
        /// Derived in OnLoadingChange. While it is true, CheckEventsRefresh does nothing.
        /// </summary>
        private bool briefingLoading;
        
        /// <summary>
        /// Called by the manager's loading event, by selection changes and at the end of
        /// SpawnEvents. The briefing counts as loading while the list or a single event is loading,
        /// or while the selection is invalid. Only once all three conditions clear does it select
        /// the event type in the briefing view.
        /// </summary>
        private void OnLoadingChange()
        {
            var isGameEventSelected = gameEventManager.GameEventsList.IsSelectedElementValid();
            briefingLoading = gameEventManager.IsEventsListLoading
                                || gameEventManager.IsGameEventLoading || !isGameEventSelected;
            Debug.LogFormat("MapScreen.OnLoadingChange IsEventsListLoading: {0}, IsGameEventLoading: {1}, IsSelectedElementValid: {2}, BriefingLoading: {3}",
                gameEventManager.IsEventsListLoading, gameEventManager.IsGameEventLoading, isGameEventSelected, briefingLoading);
            briefingView.Loading(briefingLoading);
            if (!briefingLoading)
            {
                briefingView.SelectEvent(gameEventManager.GameEventsList.SelectedEventType);
            }
        }
        
        /// <summary>
        /// Input stays locked from here until ShowOffers finishes its chain or a load fails. When a
        /// refresh is already due, the timer starts at 5, above the 3-second gate in Update, so the
        /// first deferred reload is not delayed.
        /// </summary>
        protected override void OnAwake()
        {
            InputLocked = true;
            gameEventManager.OnEventCooldownZero += CheckEventsRefresh;
            gameEventManager.OnLoadingChange += OnLoadingChange;
            gameEventManager.GameEventsList.OnSelectionChange += OnLoadingChange;
            if (ShouldRefresh())
            {
                timeFromLastRefresh = 5;
            }
        }

        /// <summary>
        /// Opens the map panel only if it does not exist yet. Once the loading view has closed, the
        /// camera is switched to clear to solid black.
        /// </summary>
        protected override void OnAfterStart()
        {
            Time.timeScale = 1f;
            if (!uiManager.IsViewExists<VMMapPanel>())
            {
                uiManager.Open<VMMapPanel>();
            }
            ShowTopCarInfo();
            inAppPurchaseManager.ProcessUnfinishedTransactions();
            
            UpdateTeamButtons();
            UpdateTeamChatNewMessagesCount();
            uiManager.CloseLoading(() =>
            {
                uiManager.Camera.clearFlags = CameraClearFlags.SolidColor;
                uiManager.Camera.backgroundColor = Color.black;
            });
        }

        /// <summary>
        /// On a successful load it calls SpawnEvents, which unlocks input at the end of ShowOffers.
        /// On failure it unlocks input directly. The team buttons are updated right away rather
        /// than after the load.
        /// </summary>
        public void UpdateEvents(EventType? eventType = null)
        {
            InputLocked = true;
            gameEventManager.LoadEvents(Settings.Profile, Settings.Profile.PlayerCars.CurrentCar, 
                () => SpawnEvents(eventType),
                () => InputLocked = false);
            UpdateTeamButtons();
        }

        /// <summary>
        /// Keeps exactly one of the two team buttons active: join when the profile is team-free or
        /// a candidate, the team button otherwise. The early returns skip the work when the right
        /// button is already the only one shown, so UpdateBinding is not rerun.
        /// </summary>
        private void UpdateTeamButtons()
        {
            var userPendingTeam = Settings.Profile.IsTeamFree || Settings.Profile.IsTeamCandidate;
            
            if (userPendingTeam)
            {
                if (buttonJoinTeam.gameObject.activeSelf && !buttonTeam.gameObject.activeSelf) return;
                
                buttonJoinTeam.gameObject.SetActive(true);
                buttonJoinTeam.UpdateBinding();
                
                buttonTeam.gameObject.SetActive(false);
            }
            else
            {
                if (!buttonJoinTeam.gameObject.activeSelf && buttonTeam.gameObject.activeSelf) return;
                buttonJoinTeam.gameObject.SetActive(false);
                
                buttonTeam.gameObject.SetActive(true);
                buttonTeam.UpdateBinding();
            }
        }

        /// <summary>
        /// While the crew or mechanic view is shown over the map, the top bar only offers a back
        /// button. Otherwise it gets the map button set.
        /// </summary>
        private void ShowTopCarInfo()
        {
            VMTopCarInfo.Open();
            var dataTopCarInfo = N2ORootContext.GetContext<NDataTopCarInfo>();
            dataTopCarInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
            if (uiManager.IsViewShown<VMCrew>() || uiManager.IsViewShown<VMMechanicCommon>())
            {
                dataTopCarInfo.SetButtonsJustBack(this);
            }
            else 
            {
                dataTopCarInfo.SetButtonsMap(this);
            }
        }

        /// <summary>
        /// The history push and the top bar refresh happen on every call. The refresh check and
        /// chat count are skipped once after SpawnEvents closed the loading view.
        /// </summary>
        public override void OnLayerShown()
        {
            if (this.IsInvalid()) return;
            WindowHistory.Push(this.name);
            ShowTopCarInfo();
            if (ignoreNextLayerShown)
            {
                ignoreNextLayerShown = false;
                return;
            }

            CheckEventsRefresh();
            UpdateTeamChatNewMessagesCount();
        }

        /// <summary>
        /// The garage scene is loaded only from the close callback, after this view has finished
        /// closing.
        /// </summary>
        protected override void OnGarageEvent()
        {
            View.Close(() =>
            {
                uiManager.LoadScene<VMGarageMain>("Garage");
            });
        }

        /// <summary>
        /// Back is ignored while a race is loading, so the screen cannot leave during a race start.
        /// </summary>
        protected override void OnHardwareBackEvent()
        {
            if (gameEventManager.IsRaceLoading) return;
            OnGarageEvent();
        }

        /// <summary>
        /// The garage environment is destroyed immediately, before CleanMemory runs, so the clean
        /// happens after those objects are gone.
        /// </summary>
        protected override void OnShownEvent()
        {
            CheckEventsRefresh();
            if (environmentManager.GetAbstractGarageEnvironment() != null)
            {
                DestroyImmediate(environmentManager.GetAbstractGarageEnvironment().gameObject);
            }
            memoryCleaner.CleanMemory();
            mechanicManager.ShowWorkCompletePopup(View);
        }

        protected override void OnTeamChatEvent()
        {
            uiManager.Open<VMTeamChat>();
        }

        /// <summary>
        /// Unsubscribes exactly the three handlers added in OnAwake. The map panel is closed only
        /// if it exists and is currently shown.
        /// </summary>
        protected override void OnCloseEvent()
        {
            StopAllCoroutines();
            var viewModelMapPanel = uiManager.GetViewModel<VMMapPanel>();
            if (viewModelMapPanel != null && viewModelMapPanel.View.Shown)
            {
                viewModelMapPanel.View.Close();
            }
            
            gameEventManager.OnEventCooldownZero -= CheckEventsRefresh;
            gameEventManager.OnLoadingChange -= OnLoadingChange;
            gameEventManager.GameEventsList.OnSelectionChange -= OnLoadingChange;
        }

        /// <summary>
        /// The event data is cleared only once the close has completed, not when it starts.
        /// </summary>
        protected override void OnClosedEvent()
        {
            gameEventManager.ClearEvents();
        }
        
        public void RealtimeRace()
        {
            realtimeGameManager.StartRealtimeRequest(Operation.RTP_RACE_START);
        }
        
        /// <summary>
        /// The checks run in order, and each failure shows its own message and stops: input or
        /// loading locks, a blown engine (which offers the garage), an event error message, a bet
        /// above funds, and a finished team tournament day. Drift loads its own scene before any
        /// opponent checks. A non-raceable event returns silently.
        /// </summary>
        public void Race()
        {
            Debug.LogFormat("IsEventsListLoading: {0}, IsRaceLoading: {1}, IsGameEventLoading: {2}", gameEventManager.IsEventsListLoading, gameEventManager.IsRaceLoading, gameEventManager.IsGameEventLoading);
            if (InputLocked || gameEventManager.IsEventsListLoading || gameEventManager.IsRaceLoading || gameEventManager.IsGameEventLoading) return;
            
            PlayerCar playerCar = Settings.Profile.PlayerCars.CurrentCar;
            if (playerCar.EngineBlown)
            {
                uiManager.Confirm("CAR_ENGINE_BLOWN", "buttonLabelGarage", OnGarageEvent, "labelNo", null);
                return;
            }
            
            var selectedEvent = gameEventManager.GameEventsList.SelectedEvent;
            if (!string.IsNullOrEmpty(selectedEvent.ErrorMessage))
            {
                NDataTicker.ShowLocalizedMessage(selectedEvent.ErrorMessage);
                return;
            }
            
            if (selectedEvent.Bet > Settings.Profile.Funds)
            {
                uiManager.Alert("RACE_NOT_ENOUGH_FUNDS");
                return;
            }
            
            if (selectedEvent.EventType == EventType.TEAM_TOURNAMENT && selectedEvent.IsCompleted)
            {
                uiManager.Alert("labelTeamEventYouAreFinishedCurrentDay");
                return;
            }
            
            if (selectedEvent.EventType == EventType.DRIFT)
            {
                uiManager.LoadScene("RaceDrift");
                return;
            }
            
            if (!selectedEvent.IsRaceable)
            {
                return;
            }
            
            // The opponent comes from the current car's map-selected event, not from the list
            // selection used above. If no opponent car is found, a refresh is forced and the race
            // is not started.
            Car opponentCar = null;
            var shortOpponentCar = GetCurrentEvent().GetOpponentCar();
            var playerRank = 0;
            if (shortOpponentCar != null)
            {
                playerRank = shortOpponentCar.PotentialRank;
                opponentCar = Settings.Cars[shortOpponentCar.CarId];
            }
            if (opponentCar == null)
            {
                // Logs the raw opponent data and the event dump before forcing the refresh.
                Debug.Log(" !!! GameEvent opponent car is invalid. shortOpponentCar [" + shortOpponentCar + "]\n" + GetCurrentEvent().Dump());
                
                gameEventManager.IsEventsShouldRefresh = true;
                CheckEventsRefresh();
                return;
            }

            // An opponent whose asset is not in the stock whitelist triggers a prompt: update the
            // app in the store, or race anyway through ProcessRace.
            if (!AssetsConfig.STOCK_CARS_WHITELIST.Contains(opponentCar.AssetName))
            {
                uiManager.Confirm(
                    "labelUpdateClientOrRidePlaceholder", 
                    "labelButtonUpdateNow", 
                    UpdateNow, 
                    "buttonLabelRace", 
                    ProcessRace);
                return;
            }

            // A hint popup appears only for career events, when the hint is eligible, the
            // opponent's potential rank is above the car's rank, and Delta between the two ranks
            // is at least 50.
            if (selectedEvent.EventType == EventType.CAREER && careerManager.IsEligibleForHint() && 
                playerRank > playerCar.CarRank && playerRank.Delta(playerCar.CarRank) >= 50)
            {
                var playerCarRank = playerCar.CarRank;
                var args = new RaceDebriefPopupConfig
                {
                    PlayerCarRank = playerCarRank.ToString(),
                    OpponentCarRank = playerRank.ToString(),
                    ShowAdditionalButton = true,
                    ShowCarUpgradeTexture = true,
                    PlayerCarTexture = carAssetManager.LoadLargeThumbnail(playerCar),
                    OpponentCarTexture = carAssetManager.LoadLargeThumbnail(opponentCar),
                    OpponentComplexity = selectedEvent.SelectedOpponent.Complexity
                };

                // With upgrades to install, the extra button leads to the upgrade screens. Without
                // them, it selects the F2F pin on the map. Either way, the primary button
                // continues to ProcessRace.
                var upgradesAvailable = inventoryManager.IsAnyUpgradeToInstall(playerCar);
                
                args.Message = upgradesAvailable ? "labelStartTipText1".Localize() : "labelStartTipText2".Localize();
                args.AdditionalBtnLabel = upgradesAvailable ? "buttonLabelUpgrade".Localize() : "labelEarn".Localize();
                args.OnAdditionalButtonPressed = upgradesAvailable ? (Action)OpenUpgrades : () => SelectEventType(EventType.F2F);
                args.OnPrimaryButtonPressed = ProcessRace;

                args.Title = upgradesAvailable ? "labelTipTitle3".Localize() : "labelTipTitle4".Localize();
                args.PrimaryBtnLabel = "outOfMyWayBtn".Localize();
                
                uiManager.Open<VMAfterRaceDebriefPopup>().Init(args);
            }
            else if (selectedEvent.EventType == EventType.CAR_INTRODUCTION)
            {
                var controllerConfig = new RaceCarIntroPopupConfig
                {
                    EventModel = selectedEvent,
                    ModelName = playerCar.ModelName
                };

                uiManager.Open<CarIntroRoadmapController>().Init(controllerConfig);
            }
            else
            {
                ProcessRace();
            }
        }
        
        /// <summary>
        /// Returns the event stored as map-selected on the current car. Race, ProcessRace and
        /// RunRace all read it through this method.
        /// </summary>
        private GameEvent GetCurrentEvent()
        {
            return Settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
        }
        
        private void UpdateNow()
        {
            systemTools.OpenAppInStore();
        }

        /// <summary>
        /// The career manager runs its pre-race step and then calls RunRace.
        /// </summary>
        private void ProcessRace()
        {
            careerManager.ProcessBeforeRace(GetCurrentEvent(), RunRace);
        }
        
        /// <summary>
        /// Same pattern as Rankings, Crew, JoinTeam and TeamEvents: lock input, open the view, and
        /// unlock when that view is hidden.
        /// </summary>
        public void ClanRaceStandings()
        {
            InputLocked = true;
            var viewModelClanRaceStandings = uiManager.Open<VMClanRaceStandings>();
            viewModelClanRaceStandings.View.onHiddenCallback += () => InputLocked = false;
        }

        /// <summary>
        /// The tab and item selection are deferred to the controller's started callback rather than
        /// done right after Open.
        /// </summary>
        public void RefreshClanEvent()
        {
            var promoterController = uiManager.Open<PromoterController>();
            promoterController.onStartedCallback += () =>
            {
                promoterController.OpenEventsTab();
                promoterController.SelectRaceClub();
            };
        }
        
        public void RefreshDriversBattle()
        {
            var promoterController = uiManager.Open<PromoterController>();
            promoterController.onStartedCallback += () =>
            {
                promoterController.OpenEventsTab();
                promoterController.SelectDriversBattle();
            };
        }

        public void Rankings()
        {
            InputLocked = true;
            var viewModelLeaderboard = uiManager.Open<VMLeaderboard>();
            viewModelLeaderboard.View.onHiddenCallback += () => InputLocked = false;
        }
        
        public void Crew()
        {
            InputLocked = true;
            var viewModelCrew = uiManager.Open<VMCrew>();
            viewModelCrew.View.onHiddenCallback += () => InputLocked = false;
        }

        /// <summary>
        /// Closes every view and screen before loading the garage scene on the upgrade categories.
        /// </summary>
        private void OpenUpgrades()
        {
            uiManager.CloseAllViewsAndScreens();
            uiManager.LoadScene<VMUpgradeCategories>("Garage");
        }

        /// <summary>
        /// Acts like a pin click on the map panel. It does nothing if the panel is not present.
        /// </summary>
        private void SelectEventType(EventType eventType)
        {
            var viewModel = uiManager.GetViewModel<VMMapPanel>();
            if (viewModel != null)
            {
                viewModel.OnPinClick(eventType);
            }
        }

        public void JoinTeam()
        {
            InputLocked = true;
            var searchTeamView = uiManager.Open<VMSearchTeam>();
            searchTeamView.View.onHiddenCallback += () => InputLocked = false;
        }

        public void Team()
        {
            teamsManager.RemoveFromCache(Settings.Profile.TeamId); // обновить данные команды при входе
            VMTeamInfo.OpenAndInit(uiManager, Settings.Profile.TeamId);
        }

        public void TeamEvents()
        {
            InputLocked = true;
            var lastTeamEvent = uiManager.Open<VMTeamEvents>();
            lastTeamEvent.View.onHiddenCallback += () => InputLocked = false;
        }
        
        /// <summary>
        /// Opens the stats view only for a non-empty leaderboard. Input is released when the view
        /// is hidden, when the list is empty, or in the failure callback.
        /// </summary>
        public void TeamEventStats()
        {
            InputLocked = true;

            teamsManager.CheckTeamTournamentLeaderboard(
                entries =>
                {
                    if (entries.Count > 0)
                    {
                        var viewModel = uiManager.Open<VMTeamEventStats>();
                        viewModel.Init(entries);
                        viewModel.OnHidden += () => InputLocked = false;
                    }
                    else
                    {
                        InputLocked = false;
                    }
                },
                () => InputLocked = false);
        }
        
        /// <summary>
        /// If the player has not picked a distance, ManualDistance defaults to the event's own
        /// Distance. Input is released when the confirmation popup is hidden.
        /// </summary>
        public void OnEnterUndergroundChallenge()
        {
            InputLocked = true;
            
            var activeEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
            if (activeEvent.ManualDistance == null)
            {
                activeEvent.ManualDistance = activeEvent.Distance;   
            }
            
            var viewModel = uiManager.Open<VMUndergroundConfirmationPopup>();
            viewModel.View.onHiddenCallback += () => InputLocked = false;
        }
        
        /// <summary>
        /// Explains why the challenge is locked. It only acts when the restriction is
        /// INVALID_RECORD_RACE_TIME for the chosen distance.
        /// </summary>
        public void OnEnterLockedUndergroundChallenge()
        {
            var activeEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
            if (activeEvent.ManualDistance == null)
            {
                activeEvent.ManualDistance = activeEvent.Distance;
            }
            
            if (activeEvent.RestrictionError == null
                || activeEvent.RestrictionError.ErrorCode != RestrictionErrorCode.INVALID_RECORD_RACE_TIME
                || !activeEvent.RestrictionError.RestrictedDistances.Contains(activeEvent.ManualDistance.Value))
            {
                return;
            }
            
            // RestrictedDistances and Restrictions are read as parallel lists: the position of the
            // chosen distance selects its required time.
            var index = activeEvent.RestrictionError.RestrictedDistances.IndexOf(activeEvent.ManualDistance.Value);

            // A negative required time means no opponent exists, so a not-found ticker is shown
            // instead.
            if (activeEvent.RestrictionError.Restrictions[index] < 0)
            {
                NDataTicker.ShowLocalizedMessage(Localization.Get("labelOpponentNotFound"));
                return;
            }
            
            // With no record, the time stays at float.MaxValue, so the car is treated as slower
            // than the requirement.
            var playerRecordTime = float.MaxValue; 
            var playerRecord = Settings.Profile.PlayerCars.CurrentCar.GetRecord(activeEvent.ManualDistance.Value);
            if (playerRecord != null)
            {
                playerRecordTime = playerRecord.BestTime.FromFixedFloat();
            }

            var requiredRecordTime = activeEvent.RestrictionError.Restrictions[index].FromFixedFloat();
            // Shows the hint only when the player's best time is slower than required. For
            // example, a requirement of 12.34 is shown as "12.3".
            if (playerRecordTime > requiredRecordTime)
            {
                var message = "labelUCreqTiker".Localize(requiredRecordTime.ToString("0.0"), Settings.Profile.PlayerCars.CurrentCar.ModelName);
                NDataTicker.ShowLocalizedMessage(message);
            }
        }
        
        /// <summary>
        /// If the prepare response is missing or invalid, a raceable event is prepared first and
        /// the ready room opens on success. Both other callbacks release the lock. With a valid
        /// response, the ready room opens directly.
        /// </summary>
        public void OnContinueUndergroundChallenge()
        {
            var activeEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
            if (!activeEvent.IsRacePrepareResponseValid())
            {
                if (!activeEvent.IsRaceable)
                {
                    return;
                }
                
                InputLocked = true;
                gameEventManager.PrepareRace(activeEvent,
                    () =>
                    {
                        var viewModel = uiManager.Open<VMUndergroundReadyRoom>();
                        viewModel.View.onHiddenCallback += () => InputLocked = false;
                    },
                    () =>
                    {
                        InputLocked = false;
                    },
                    () => InputLocked = false);

                return;
            }
            
            InputLocked = true;
            var viewModelReadyRoom = uiManager.Open<VMUndergroundReadyRoom>();
            viewModelReadyRoom.View.onHiddenCallback += () => InputLocked = false;
        }

        public void OnClaimPrizeUndergroundChallenge()
        {
            uiManager.Open<UndergroundResultsController>();
        }
        
        /// <summary>
        /// Opens the results view when the challenge is assigned or completed, there are no prize
        /// cards, and the profile's UCPrize is positive.
        /// </summary>
        private void CheckUndegroundChallengeReward()
        {
            var activeEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
            if (activeEvent == null) return;
            
            if ((activeEvent.State == EventState.ASSIGNED || activeEvent.State == EventState.COMPLETED) 
                && (Settings.Profile.Thrift.PrizeCards == null || Settings.Profile.Thrift.PrizeCards.Count == 0)
                && Settings.Profile.UCPrize > 0)
            {
                uiManager.Open<UndergroundResultsController>();
            }
        }

        public void OpenShortTermLeaderboard()
        {
            uiManager.Open<ShortTermLeaderboardController>();
        }
        
        /// <summary>
        /// While the screen is shown, it advances tickers, polls chat and checks team event results
        /// every frame. The refresh timer keeps running even when hidden. For example, if a reload
        /// is requested one second after the last one, it runs about two seconds later.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (Shown)
            {
                NDataTicker.TickersDataInstance.ShowNextTicker();
                RefreshChat();

                ShowTeamEventFinalStats();
            }
            timeFromLastRefresh += Time.deltaTime;
            if (needRefresh && timeFromLastRefresh >= 3)
            {
                needRefresh = false;
                timeFromLastRefresh = 0;
                Refresh();
            }
            inAppPurchaseManager.ProcessUnfinishedTransactionsWithDelay(Time.deltaTime);
        }

        /// <summary>
        /// Polled every frame from Update. The flag keeps at most one chat request in flight, and
        /// players outside a team are skipped.
        /// </summary>
        private void RefreshChat()
        {
            if (chatRefreshing || !Settings.Profile.IsInTeam) return;

            chatRefreshing = true;
            Settings.Profile.TeamChat.TryRefreshChat(teamsManager, OnRefresh);
        }

        /// <summary>
        /// The badge count is updated only when something was refreshed. The flag is always cleared
        /// so the next frame can poll again.
        /// </summary>
        private void OnRefresh(bool refreshed)
        {
            if (refreshed)
            {
                UpdateTeamChatNewMessagesCount();
            }
            
            chatRefreshing = false;
        }

        /// <summary>
        /// Copies the team chat's unread count into the top bar context. Players outside a team are
        /// skipped.
        /// </summary>
        private void UpdateTeamChatNewMessagesCount()
        {
            if (!Settings.Profile.IsInTeam) return;

            var dataTopCarInfo = N2ORootContext.GetContext<NDataTopCarInfo>();
            dataTopCarInfo.TeamChatNewMessages = Settings.Profile.TeamChat.NewMessagesCount;
        }

        /// <summary>
        /// Watches the countdown of a non-raceable clan tournament. When the countdown reaches
        /// zero, the events are reloaded and the map is respawned on that event type.
        /// </summary>
        private void FixedUpdate()
        {
            if (Settings == null || Settings.Profile == null)
            {
                return;
            }
            
            var selectedEvent = gameEventManager.GameEventsList.SelectedEvent;
            if (selectedEvent != null
                && selectedEvent.EventType == EventType.CLAN_TOURNAMENT
                && !selectedEvent.IsRaceable)
            {
                // Without a NextActivationTime, the local DateTime.Now is compared against the
                // server time.
                var activationTime = DateTime.Now;
                if (selectedEvent.NextActivationTime != null)
                {
                    activationTime = selectedEvent.NextActivationTime.Value;
                }

                var delta = activationTime - Settings.CurrentServerTime;
                if (delta <= TimeSpan.Zero)
                {
                    // Disabling the component stops both FixedUpdate and Update on it, so the
                    // reload below is triggered only once when the countdown ends, unless it fails.
                    enabled = false;
                    
                    // On failure, the loading view closes and the component is re-enabled, so the
                    // countdown check runs again on later fixed steps.
                    uiManager.OpenLoadingCars();

                    gameEventManager.LoadEvents(
                        Settings.Profile,
                        Settings.Profile.PlayerCars.CurrentCar,
                        () =>
                        {

                            SpawnEvents(EventType.CLAN_TOURNAMENT);
                            uiManager.CloseLoading();
                        },
                        () =>
                        {
                            uiManager.CloseLoading();
                            enabled = true;
                        });
                }
            }
        }

        /// <summary>
        /// A reload is due only when no list load is running and at least one of these holds: the
        /// manager's refresh flag is set, the last sync is stale, the team tournament's next day
        /// has started, or the short-term leaderboard's activation time has passed. The times are
        /// compared as Unix timestamps against server time.
        /// </summary>
        private bool ShouldRefresh()
        {
            var car = Settings.Profile.PlayerCars.CurrentCar;
            var teamTournamentEvent = car.Events.GetEvent(EventType.TEAM_TOURNAMENT);
            var teamEventDelayPassed = teamTournamentEvent != null &&
                                       teamTournamentEvent.TeamEventInfo.NextDayStartTime < Settings.CurrentServerTime.ToUnixTimestamp();
            
            var shortLeaderboard = car.Events.GetEvent(EventType.SHORT_TERM_LEADERBOARD);
            var isShortLeaderboardTimePassed = shortLeaderboard != null
                && shortLeaderboard.NextActivationTime != null
                && shortLeaderboard.NextActivationTime.Value.ToUnixTimestamp() <= Settings.CurrentServerTime.ToUnixTimestamp();
            
            return !gameEventManager.IsEventsListLoading && (gameEventManager.IsEventsShouldRefresh || IsLastSyncMoreThenHourAgo(car)
                || teamEventDelayPassed || isShortLeaderboardTimePassed);
        }

        /// <summary>
        /// A car that has never synced counts as stale. For example, a sync 90 minutes ago gives
        /// 1.5 hours and returns true, while exactly 60 minutes returns false.
        /// </summary>
        private bool IsLastSyncMoreThenHourAgo(PlayerCar car)
        {
            return car.LastEventsSync == null
                || (DateTime.Now - car.LastEventsSync.Value).TotalHours > 1;
        }

        /// <summary>
        /// Does nothing while the briefing or the list is loading. When the last race start
        /// response asked for events, that flag is cleared and a reload starts at once, skipping
        /// the three-second gate. Otherwise a due reload is deferred to Update, and in all other
        /// cases the cached events are respawned.
        /// </summary>
        private void CheckEventsRefresh()
        {
            if (briefingLoading || gameEventManager.IsEventsListLoading) return;

            var selectedEvent = Settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
            if (selectedEvent != null && selectedEvent.RaceStartResponse != null
                                      && selectedEvent.RaceStartResponse.RequestEvents)
            {
                selectedEvent.RaceStartResponse.RequestEvents = false;
                timeFromLastRefresh = 0;
                Refresh();
                return;
            }
            if (ShouldRefresh())
            {
                needRefresh = true;
            }
            else
            {
                SpawnEvents();
            }
        }

        /// <summary>
        /// On success, SpawnEvents ends in ShowOffers, which unlocks input. On failure, the lock is
        /// released here.
        /// </summary>
        private void Refresh()
        {
            InputLocked = true;
            gameEventManager.LoadEvents(Settings.Profile, Settings.Profile.PlayerCars.CurrentCar, 
                () => SpawnEvents(),
                () => InputLocked = false);
        }

        /// <summary>
        /// The stats are shown once: after they are handed to the standings view, they are cleared
        /// from the car.
        /// </summary>
        private void ShowClanRaceFinalStats()
        {
            var playerCar = Settings.Profile.PlayerCars.CurrentCar;
            if (playerCar.FinalClanRaceStats != null)
            {
                var standingsView = uiManager.Open<VMClanRaceStandings>();
                standingsView.SetFinalStats(playerCar.FinalClanRaceStats, playerCar.FinalClanMemberStats);

                playerCar.FinalClanRaceStats = null;
                playerCar.FinalClanMemberStats = null;
            }
        }

        /// <summary>
        /// Runs every frame from Update and again from SpawnEvents. It does nothing while the team
        /// tournament is in its intermediate state.
        /// </summary>
        private void ShowTeamEventFinalStats()
        {
            if (!this.IsNull() && Settings != null && Settings.Profile != null)
            {
                var teamEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.TEAM_TOURNAMENT);
                if (teamEvent != null && teamEvent.TeamTournamentInIntermediateState)
                {
                    return;
                }

                if (Settings.Profile.TeamEventStateChangedOnLastSync)
                {
                    InputLocked = true;

                    teamsManager.CheckTeamTournamentLeaderboard(
                        entries =>
                        {
                            if (entries != null && entries.Count > 0)
                            {
                                var viewModel = uiManager.Open<VMTeamEventStats>();
                                viewModel.OnHidden += () => InputLocked = false;

                                viewModel.Init(entries);
                            }
                            else
                            {
                                InputLocked = false;
                            }
                        },
                        () => InputLocked = false);

                    // The flag is cleared right after the request is issued, not in its callback,
                    // so each state change triggers at most one leaderboard request.
                    Settings.Profile.TeamEventStateChangedOnLastSync = false;
                }
            }
        }

        /// <summary>
        /// Skipped while a race is loading. Pending final stats are shown first, then the manager
        /// spawns the events and the map panel refreshes around the last selected event type.
        /// </summary>
        private void SpawnEvents(EventType? eventType = null)
        {
            if (gameEventManager.IsRaceLoading) return;

            ShowClanRaceFinalStats();
            ShowTeamEventFinalStats();
            
            gameEventManager.SpawnEvents(null);
            var viewModelMapPanel = uiManager.GetViewModel<VMMapPanel>();
            if (viewModelMapPanel != null)
            {
                viewModelMapPanel.RefreshCollection(gameEventManager.LastSelectedEvent());
            }
            // On the first spawn, a profile that has never seen the map gets the welcome popup if
            // it is at career stage 1 with its career event at race 0. Otherwise the chain runs:
            // career messages, then unlocks, then AfterLocksProcessed. MapShown is set even when
            // no popup appears.
            if (firstEventsSpawn)
            {
                var isCareerRace = false;
                if (!Settings.Profile.MapShown)
                {
                    var careerEvent = gameEventManager.GameEventsList.GetGameEventData(EventType.CAREER);
                    isCareerRace = Settings.Profile.UserCareerStage == 1 && careerEvent != null && 
                        careerEvent.CurrentRace == 0;
                    Settings.Profile.MapShown = true;
                }
                if (isCareerRace)
                {
                    VMGameEventsPopup.ShowPopup(uiManager, new GameEventsPopupConfig
                    {
                        title = "labelWelcomePopupHeader".Localize(), 
                        message = "labelWelcomepopupText".Localize(), 
                        image = "Promoter-welcome", 
                        character = GameEventCharcter.Girl, 
                        mainButtonText = "labelWelcomepopupButton".Localize(), 
                        greenAdditionalButton = true
                    });
                }
                else
                {
                    careerManager.ForceMessages(AfterCarrerMessagesProcessed);
                }

                firstEventsSpawn = false;
            }
            CheckUndegroundChallengeReward();
            // If the loading view is up, offers wait until it has closed, and the layer-shown call
            // that follows is told to skip its refresh. OnLoadingChange runs last so the briefing
            // reflects the new list.
            if (uiManager.IsLoadingShown())
            {
                ignoreNextLayerShown = true;
                uiManager.CloseLoading(ShowOffers);
            }
            else
            {
                ShowOffers();
            }
            OnLoadingChange();
        }

        /// <summary>
        /// Second step of the first-spawn chain. The unlock popups hand control on to
        /// AfterLocksProcessed.
        /// </summary>
        private void AfterCarrerMessagesProcessed()
        {
            unlockedManager.ProcessUnlocksAndShowPopups(AfterLocksProcessed);
        }

        /// <summary>
        /// Shows the upgrades tooltip when unlocks are pending. The promoter races end ticker is
        /// shown once, after which its flag is cleared.
        /// </summary>
        private void AfterLocksProcessed()
        {
            if (Settings.Profile.UpgradesUnlocks.Count > 0)
            {
                var topCarInfoViewModel = uiManager.GetViewModel<VMTopCarInfo>();
                if (topCarInfoViewModel != null)
                {
                    topCarInfoViewModel.ShowUpgradesTooltip();
                }
            }

            if (Settings.Profile.ShowPromoterRacesEnd)
            {
                Settings.Profile.ShowPromoterRacesEnd = false;
                NDataTicker.ShowMessage("labelPromoterMultipFinisTiker");
            }

            // The promoter refresh popup is shown once per profile. It needs the crew promoter
            // unlocked and the last selected type to be a clan tournament or drivers battle. The
            // first unlocked but non-raceable event of those two types decides which promoter tab
            // the popup's callback opens.
            if (Settings.Profile.PromoterRefreshPopupShowed) return;
            if (!Settings.Profile.Locks.IsUnlocked(UnlockableContent.CREW_PROMOTER)) return;
            var eventType = gameEventManager.LastSelectedEvent();
            if (eventType != EventType.CLAN_TOURNAMENT && eventType != EventType.DRIVERS_BATTLE) return;
            
            var activeEvents = gameEventManager.GameEventsList.GetGameEventDatasNewList(false, 
                EventType.CLAN_TOURNAMENT, EventType.DRIVERS_BATTLE);
            foreach (var gameEvent in activeEvents)
            {
                if (!gameEvent.IsLocked && !gameEvent.IsRaceable)
                {
                    var selectedRefreshEventType = gameEvent.EventType;

                    Settings.Profile.PromoterRefreshPopupShowed = true;
                    VMGameEventsPopup.ShowPopup(uiManager, new GameEventsPopupConfig
                    {
                        title = "labelNewServiceAvail".Localize(), 
                        message = "labelCrewPromoterUnllockPresent".Localize(), 
                        image = "Promoter-welcome", 
                        character = GameEventCharcter.Promoter, 
                        mainButtonText = "labelCrewTryServ".Localize(), 
                        greenAdditionalButton = true
                    }, 
                    () => OnShowPromoterRefreshPopup(selectedRefreshEventType));
                    
                    break;
                }
            }
        }

        /// <summary>
        /// Only clan tournament and drivers battle reach here, so any type other than clan
        /// tournament opens the drivers battle tab.
        /// </summary>
        private void OnShowPromoterRefreshPopup(EventType eventType)
        {
            if (eventType == EventType.CLAN_TOURNAMENT)
            {
                RefreshClanEvent();
            }
            else
            {
                RefreshDriversBattle();
            }
        }

        /// <summary>
        /// Runs as ProcessRace's callback. A missing or invalid prepare response shows a sync-lost
        /// alert, and a response carrying an error shows that error. Starting race loading makes
        /// Race and the back button ignore input. The race scene is chosen by WithTrafficLight.
        /// </summary>
        private void RunRace()
        {
            var currentEvent = GetCurrentEvent();
            if (!currentEvent.IsRacePrepareResponseValid())
            {
                uiManager.Alert("SYNCHRONIZATION_LOST");
                return;
            }
            
            if (currentEvent.RacePrepareResponse.__isset.error)
            {
                uiManager.Alert(currentEvent.RacePrepareResponse.Error.ToString());
                return;
            }
            
            gameEventManager.StartRaceLoading();
            
            uiManager.CloseAllViewsAndScreens();
            uiManager.LoadScene(GetCurrentEvent().WithTrafficLight ? "RaceReaction" : "Race");
        }

        /// <summary>
        /// Each offer check receives ShowOffers itself as its callback, so when that callback runs,
        /// the chain starts again from the top. A true result ends the current pass. Only when
        /// every check returns false is input unlocked.
        /// </summary>
        private void ShowOffers()
        {
            if (offerManager.ShowPremiumOfferPopup(ShowOffers))
            {
                return;
            }
            if (offerManager.ShowBlueprintOfferPopup(ShowOffers))
            {
                return;
            }
            if (offerManager.ShowNewCarsPopup(ShowOffers))
            {
                return;
            }
            if (offerManager.ShowXmasIntroPopup(ShowOffers))
            {
                return;
            }
            if (offerManager.ShowCarIntroGameEventPopup(ShowOffers))
            {
                return;
            }
            if (offerManager.ShowCarIntroTopPrizes(ShowOffers))
            {
                return;
            }
            if (offerManager.ShowCarIntroResult(ShowOffers))
            {
                return;
            }
            // The short-term presentation callback first selects the short-term leaderboard pin,
            // then resumes the chain.
            if (offerManager.ShowShortTermPresentationPopup(() =>
            {
                SelectEventType(EventType.SHORT_TERM_LEADERBOARD);
                ShowOffers();
            }))
            {
                return;
            }
            if (offerManager.ShowShortTermLeaderboardFinalStats(ShowOffers))
            {
                return;
            }

            InputLocked = false;
        }
    }
