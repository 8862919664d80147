/*
 * Coordinates the post-race result screen. OnStart picks a state from the race outcome and opens
 * either the test-drive view or the player panel, opponent panel and main view. The Main, Stats
 * and Maintanence handlers then swap the inner view and toggle the matching buttons, and every
 * public handler is ignored while the inner view is missing or not shown. The race and upgrade
 * exits run a chain of optional popups (league promotion, race awards, overflow tickers, join-team
 * and rate-us), each continuing through callbacks before the scene moves to the map, garage or
 * upgrades. contextResults is a shared display model that the share, like and navigation logic
 * read and write.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class ResultScreenController : AbstractScreenControllerInit<ResultStatistics> {
    /// <summary>
    /// Blown, Stalled and TestDriver match none of the navigation conditions below, so Stats, Main
    /// and maintenance switching do nothing in those states.
    /// </summary>
    private enum ResultScreenType {
        Main,
        Stats,
        Blown,
        Stalled,
        TestDriver,
        Maintanence
    }

    [Inject] private Settings settings;
    [Inject] private SystemTools systemTools;

    [Inject] private CareerManager careerManager;
    [Inject] private ScreenshotRenderer screenshotRenderer;
    [Inject] private FacebookClient facebookClient;
    [Inject] private ShortProfileManager shortProfileManager;
    [Inject] private GameEventManager gameEventManager;

    [SerializeField] private GameObject screenshotUI;
    [SerializeField] private UILabel screenshotLabel1;
    [SerializeField] private UILabel screenshotLabel2;
    [SerializeField] private UISprite screenshotClassTier;

    [SerializeField] private NoBindingButton buttonShare;
    [SerializeField] private NoBindingButton buttonMaintenance;
    [SerializeField] private NoBindingButton buttonMaintenanceStats;
    [SerializeField] private NoBindingButton buttonMaintenanceMain;
    [SerializeField] private NoBindingButton buttonUpgrades;
    [SerializeField] private NoBindingButton buttonStats;
    [SerializeField] private NoBindingButton buttonMain;
    [SerializeField] private NoBindingButton buttonRace;
    [SerializeField] private NoBindingButton buttonNext;

    /// <summary>
    /// Selected game event of the current car, reloaded in OnStart; many exit paths branch on its
    /// Type, State and race-end response.
    /// </summary>
    private GameEvent gameEvent;
    private ResultStatistics statistics;
    private ResultScreenType screenType;
    private ScreenController currentScreen;
    private ResultScreenPlayerPanelController playerPanel;
    private ResultScreenOpponentPanelController opponentPanel;
    /// <summary>
    /// Blocks repeated race presses until OnRaceAwardsClosed clears it.
    /// </summary>
    private bool isRacePressed;
    /// <summary>
    /// Display model created fresh in OnStart; its flags such as EngineBlown, LeaguePromoted and
    /// WonSomething decide which exit path runs.
    /// </summary>
    private NDataResults contextResults;
    /// <summary>
    /// True when no inner view is open or the open one is not yet shown, so the public handlers
    /// return early during transitions.
    /// </summary>
    private bool ButtonsLocked {
        get { return currentScreen == null || (currentScreen != null && currentScreen.Shown == false); }
    }
    /// <summary>
    /// Loads gameEvent lazily if it is unset, then reports whether the signed race cache lists the
    /// perfect RT booster; the __isset check keeps an unset list from being read.
    /// </summary>
    private bool IsPerfectRtBoosterUsed {
        get {
            if (gameEvent == null)
                gameEvent = settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
            EVTELIX.Network.Thrift.Model.RaceCache race = gameEvent.RaceStartResponse.RaceCacheSigned.RaceCacheObject;
            return race.__isset.useCarBoosters && race.UseCarBoosters.Contains(CarBooster.PERFECT_RT_BOOST);
        }
    }

    public override void Init(ResultStatistics data) {
        statistics = data;
    }

    /// <summary>
    /// Test-drive scenes open only their own view, so playerPanel and opponentPanel stay null
    /// there. Otherwise the engine state picks the type, with blown taking precedence over stalled.
    /// </summary>
    protected override void OnStart() {
        contextResults = new NDataResults();
        gameEvent = settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
        if (RaceDriver.IsRaceDriverScene()) {
            screenType = ResultScreenType.TestDriver;
            currentScreen = uiManager.Open<ResultScreenTestDriveController>();
        } else {
            if (statistics.Player.EngineBlown) {
                screenType = ResultScreenType.Blown;
            } else if (statistics.Player.EngineStalled) {
                screenType = ResultScreenType.Stalled;
            } else {
                screenType = ResultScreenType.Main;
            }
            OpenMainScreen();
        }
    }

    /// <summary>
    /// The null checks matter because the panels exist only after OpenMainScreen, and the stats and
    /// maintenance views replace only currentScreen.
    /// </summary>
    private void CloseInternalViews() {
        if (playerPanel != null) playerPanel.CloseScreen();
        if (opponentPanel != null) opponentPanel.CloseScreen();
        if (currentScreen != null) currentScreen.CloseScreen();
    }

    /// <summary>
    /// Each view is opened and then given the same statistics; the main view becomes currentScreen,
    /// which is what ButtonsLocked watches.
    /// </summary>
    private void OpenMainScreen() {
        playerPanel = uiManager.Open<ResultScreenPlayerPanelController>();
        playerPanel.Init(statistics);

        opponentPanel = uiManager.Open<ResultScreenOpponentPanelController>();
        opponentPanel.Init(statistics);

        ResultScreenMainController main = uiManager.Open<ResultScreenMainController>();
        main.Init(statistics);
        currentScreen = main;
    }

    protected override void OnHide() {
        if (playerPanel != null) playerPanel.CloseScreen();
        if (opponentPanel != null) opponentPanel.CloseScreen();
        if (currentScreen != null) currentScreen.CloseScreen();
    }

    public void OnOpponentProfilePressed() {
        if (ButtonsLocked) return;
        // Once the delegate passed to the popup helper has set the lock flag, later presses skip
        // the popup entirely.
        if (!contextResults.OpponentData.IsProfileLockedProperty.GetValue()) {
            VMProfileShortPopup.TryToShowShortProfile(uiManager, statistics.Opponent.PlayerId, statistics.Opponent.PlayerName, delegate {
                contextResults.OpponentData.IsProfileLockedProperty.SetValue(true);
                NDataTicker.ShowMessage("labelTickerProfileHidden");
            });
        }
    }

    public void OnLikePressed() {
        if (ButtonsLocked) return;
        LikeOpponentCar();
    }

    /// <summary>
    /// The first callback receives a like count and starts the button animation with it; the second
    /// stops the animation and disables the like button.
    /// </summary>
    public void LikeOpponentCar() {
        if (ButtonsLocked) return;
        shortProfileManager.LikeOppponentCar(statistics.Opponent.PlayerCar.PlayerCarId, statistics.Opponent.PlayerId, (lc) => {
            contextResults.OpponentData.AnimateLikeButton = true;
            contextResults.OpponentData.LikeCount = lc;
        }, delegate {
            contextResults.OpponentData.AnimateLikeButton = false;
            contextResults.OpponentData.LikeButtonAvailable = false;
        });
    }

    public void OnSharePressed() {
        if (ButtonsLocked) return;
        // OnScreenshotPrepare fills the caption fields and OnScreenshotFinish posts the resulting
        // bytes to Facebook.
        screenshotRenderer.MakeResultShareScreenshot(uiManager.Camera, OnScreenshotPrepare, OnScreenshotFinish);
    }

    /// <summary>
    /// These flags are cleared first so that only the new-record branch leaves the class-tier flag
    /// set.
    /// </summary>
    private void OnScreenshotPrepare() {
        contextResults.CarClassTierSet = false;
        contextResults.OpponentData.IsProfileLocked = false;
        contextResults.OpponentData.LikeButtonAvailable = false;
        // Captions are chosen in priority order: ladder win, then new record, then any other win,
        // then a generic result.
        if (statistics.Player.Winner && gameEvent.Type == EventType.RATING_LADDER) {
            // The rank shown is one more than NewRankAfterRace, so 4 becomes 5.
            long rank = gameEvent.RaceEndResponse.NewRankAfterRace + 1;
            contextResults.ScreenshotText = "labelFBShareRatingladder".Localize(rank);
        } else if (contextResults.NewRecord) {
            string text = "labelFBShareNewRecord".Localize();
            // Requires the localized text to contain {1}; "Set {1} record" splits into "Set " and
            // " record", and the class and tier are stored alongside.
            int indexOf = text.IndexOf("{1}");
            contextResults.ScreenshotText = text.Substring(0, indexOf);
            contextResults.ScreenshotText2 = text.Substring(indexOf + "{1}".Length);
            contextResults.CarClassTier = new CarClassTierKey {
                CarClass = statistics.Player.PlayerCar.Class,
                Tier = statistics.Player.PlayerCar.Tier
            };
            contextResults.CarClassTierSet = true;
        } else if (statistics.Player.Winner) {
            contextResults.ScreenshotText = "labelFBShareWonRace".Localize(gameEvent.Name);
        } else {
            // IsResults chooses between the short text with the event name and the advanced-result
            // text.
            contextResults.ScreenshotText = contextResults.IsResults ? "labelFBShareShortResult".Localize(gameEvent.Name) : "labelFBShareAdvResult".Localize();
        }
    }

    private void OnScreenshotFinish(byte[] screenshot) {
        facebookClient.ShareImage(screenshot, delegate {
            NDataTicker.ShowMessage("labelFBSuccess");
        });
    }

    public void OnMaintenencePressed() {
        if (ButtonsLocked) return;
        // Works only from Main or Stats, where the return button for that origin replaces the
        // general maintenance button.
        if (screenType == ResultScreenType.Main || screenType == ResultScreenType.Stats) {
            buttonMaintenance.gameObject.SetActive(false);
            switch (screenType) {
                case ResultScreenType.Main:
                    buttonMaintenanceMain.gameObject.SetActive(true);
                    break;
                case ResultScreenType.Stats:
                    buttonMaintenanceStats.gameObject.SetActive(true);
                    break;
            }
            CloseInternalViews();
            screenType = ResultScreenType.Maintanence;
            currentScreen = uiManager.Open<ResultScreenMaintenanceController>();
        }
    }

    public void OnStatsPressed() {
        if (ButtonsLocked) return;
        if (screenType == ResultScreenType.Main || screenType == ResultScreenType.Maintanence) {
            buttonStats.gameObject.SetActive(false);
            buttonMain.gameObject.SetActive(true);
            // Must run before screenType changes, because it checks whether the screen being left
            // is maintenance.
            SetMaintenanceButtons();
            CloseInternalViews();
            screenType = ResultScreenType.Stats;
            // Stats opens alone; the panels closed above come back only through OpenMainScreen.
            currentScreen = uiManager.Open<ResultScreenStatsController>();
        }
    }

    public void OnMainPressed() {
        if (ButtonsLocked) return;
        if (screenType == ResultScreenType.Stats || screenType == ResultScreenType.Maintanence) {
            buttonMain.gameObject.SetActive(false);
            buttonStats.gameObject.SetActive(true);
            SetMaintenanceButtons();
            CloseInternalViews();
            screenType = ResultScreenType.Main;
            OpenMainScreen();
        }
    }

    /// <summary>
    /// When leaving maintenance, restores the general maintenance button and hides both return
    /// buttons; in any other state it changes nothing.
    /// </summary>
    private void SetMaintenanceButtons() {
        if (screenType == ResultScreenType.Maintanence) {
            buttonMaintenance.gameObject.SetActive(true);
            buttonMaintenanceMain.gameObject.SetActive(false);
            buttonMaintenanceStats.gameObject.SetActive(false);
        }
    }

    public void OnNextPressed() {
        if (ButtonsLocked) return;
        CloseAndLoadGarage();
    }

    public void OnUpgradesPressed() {
        if (ButtonsLocked) return;
        ShowGiftTicker(RaceAwardsScreenExitType.UPGRADE);
    }

    public void OnRacePressed() {
        if (ButtonsLocked) return;
        // This second guard blocks re-entry while a popup chain is still running.
        if (isRacePressed) return;
        isRacePressed = true;
        // With a blown engine the awards are skipped. An underground challenge that is no longer
        // STARTED shows its results first, and the garage loads when that view closes.
        if (contextResults.EngineBlown) {
            GameEvent gameEvent = this.gameEvent;
            if (gameEvent.Type == EventType.UNDERGROUND_CHALLENGE && gameEvent.State != EventState.STARTED) {
                UndergroundResultsController controller = uiManager.Open<UndergroundResultsController>();
                controller.Init(gameEvent.State == EventState.COMPLETED, gameEvent.RaceEndResponse.Awards.Prize);
                controller.onClosedCallback += CloseAndLoadGarage;
            } else {
                CloseAndLoadGarage();
            }
        } else {
            ShowGiftTicker(RaceAwardsScreenExitType.MAP);
        }
    }

    public void ShowRateUsPopup(int ratePopupPerRaceCount, System.Action callback) {
        // The counter advances only on devices with mouse or touch input and before the player has
        // rated. With a threshold of 3, the third call resets it to 0 and shows the popup only if
        // at least one whole day has passed since the last showing; the reset happens even when
        // the day check fails.
        if (systemTools.IsMouseOrTouchscreenPresent() && !Options.IsRatePressed) {
            settings.Profile.RacesBeforeRateUs++;
            if (settings.Profile.RacesBeforeRateUs >= ratePopupPerRaceCount) {
                settings.Profile.RacesBeforeRateUs = 0;
                TimeSpan timeSpan = DateTime.Now - Options.LastRateUsShowDT;
                if (timeSpan.Days > 0) {
                    VMRateUsPopup controller = uiManager.Open<VMRateUsPopup>();
                    controller.View.onHiddenCallback += delegate {
                        // The callback runs when the popup hides; every other path calls it at
                        // once below.
                        callback();
                    };
                    return;
                }
            }
        }
        callback();
    }

    private void ShowGiftTicker(RaceAwardsScreenExitType exitType) {
        // A flagged league promotion is shown before the awards, and the chain continues when its
        // view hides.
        if (contextResults.LeaguePromoted) {
            VMLeaguePromotion leaguePromotion = uiManager.Open<VMLeaguePromotion>();
            leaguePromotion.View.onHiddenCallback += delegate {
                OnLeaguePromotionClosed(exitType);
            };
        } else {
            OnLeaguePromotionClosed(exitType);
        }
    }

    void OnLeaguePromotionClosed(RaceAwardsScreenExitType exitType) {
        // The awards screen gets the player stats and reports back the exit type and an optional
        // upgrade category. Without awards, the continuation runs directly with no category.
        if (contextResults.WonSomething) {
            VMRaceAwardsScreen controller = uiManager.Open<VMRaceAwardsScreen>();
            controller.playerStatistics = statistics.Player;
            controller.Init(OnRaceAwardsClosed, exitType);
        } else {
            OnRaceAwardsClosed(exitType, null);
        }

        // Overflow tickers are shown right after the awards step starts, whatever its outcome;
        // each overflowing consumable gets its own message with its name put in place of
        // %consumable_name.
        if (statistics.Player.Awards != null) {
            System.Collections.Generic.Dictionary<Consumable, int> overflow = statistics.Player.Awards.ConsumablesOverflow;
            if (statistics.Player.Awards.__isset.consumablesOverflow && overflow.Count > 0) {
                string limit = Localization.Get("labelUKLimit");
                foreach (System.Collections.Generic.KeyValuePair<Consumable, int> pair in overflow) {
                    string consumableName = Localization.Get("Consumable_" + pair.Key);
                    NDataTicker.ShowLocalizedMessage(limit.Replace("%consumable_name", consumableName));
                }
            }

            System.Collections.Generic.Dictionary<CarBooster, int> boostersOverflow = statistics.Player.Awards.CarBoostersOverflow;
            if (statistics.Player.Awards.__isset.carBoostersOverflow && boostersOverflow.Count > 0) {
                string limit2 = Localization.Get("labelCarBoosterOverflow");
                foreach (System.Collections.Generic.KeyValuePair<CarBooster, int> pair in boostersOverflow) {
                    string boosterName = Localization.Get("labelBoosterName" + (int) pair.Key);
                    // Reads the configured cap for the booster, which must exist in
                    // CarBoosterLimits. The message receives cap plus overflow, name, cap, name,
                    // so a cap of 5 and an overflow of 2 give 7.
                    int maxNum = settings.Config.CarBoosterLimits[pair.Key];
                    NDataTicker.ShowLocalizedMessage(string.Format(limit2, (maxNum + pair.Value), boosterName, maxNum, boosterName));
                }
            }
        }
        
    }

    private void OnRaceAwardsClosed(RaceAwardsScreenExitType exitType, UpgradeCategory? category) {
        // Clears the repeated-press guard so the race button works again after any exit, including
        // BACK.
        isRacePressed = false;
        switch (exitType) {
            case RaceAwardsScreenExitType.BACK:
                break;
            case RaceAwardsScreenExitType.MAP:
                OnRacePressedCallback();
                break;
            case RaceAwardsScreenExitType.UPGRADE:
                if (category.HasValue) {
                    // A chosen category loads the garage upgrades scene and initializes its
                    // controller with that category once the next view is created.
                    uiManager.CloseAllViewsAndScreens();
                    uiManager.LoadScene<UpgradesScreenController>("Garage");
                    uiManager.OnViewCreatedOnce += delegate (GameObject go) {
                        UpgradesScreenController controller = uiManager.GetScreenController<UpgradesScreenController>();
                        controller.Init(category.Value, 0, false);
                    };
                } else {
                    OnUpgradesPressedCallback();
                }
                break;
        }
    }

    private void OnUpgradesPressedCallback() {
        // A won normal event with race details has its career race end processed before upgrades
        // open.
        if (statistics.Player.Winner && contextResults.RaceDetails != null && gameEvent.Type == EventType.NORMAL) {
            careerManager.ProcessRaceEnd(gameEvent, OpenUpgrades);
        } else {
            OpenUpgrades();
        }
    }

    private void OpenUpgrades() {
        CloseAll();
        uiManager.LoadScene<VMUpgradeCategories>("Garage");
    }

    private void OnRacePressedCallback() {
        // For players without a team who have the team feature unlocked, wins are counted toward
        // the join-team prompt. Reaching the config threshold resets the count, but the popup is
        // skipped for underground challenges even though the count was reset.
        if (!settings.Profile.IsInTeam && settings.Profile.Locks.IsUnlocked(UnlockableContent.TEAM)) {
            if (statistics.Player.Winner) {
                settings.Profile.RacesWinForTeamPopup++;
                if (settings.Profile.RacesWinForTeamPopup >= settings.Config.JoinTeamPopupPerRaceCount) {
                    settings.Profile.RacesWinForTeamPopup = 0;
                    if (gameEvent.Type != EventType.UNDERGROUND_CHALLENGE) {
                        VMJoinTeamPopup controller = uiManager.Open<VMJoinTeamPopup>();
                        // The popup continues straight to the post-popup step, so rate-us is not
                        // offered on that race.
                        controller.Init(OnRateUsPopupHiddenAfterRacePressed);
                        return;
                    }
                }
            }
        }
        if (statistics.Player.Winner) {
            ShowRateUsPopup(settings.Config.RatePopupPerRaceCount, OnRateUsPopupHiddenAfterRacePressed);
        } else {
            OnRateUsPopupHiddenAfterRacePressed();
        }
    }

    private void OnRateUsPopupHiddenAfterRacePressed() {
        // Falls back to the map when this controller or any needed data is gone.
        if (this.IsNull() || gameEvent == null || contextResults == null || statistics.Player == null) {
            GoToMap();
            return;
        }
        // The career race end is processed only after the map view has opened.
        if (statistics.Player.Winner && contextResults.RaceDetails != null && gameEvent.Type == EventType.NORMAL) {
            GoToMap(delegate(VMMapScreen vm) {
                careerManager.ProcessRaceEnd(gameEvent, null);
            });
        } else if (gameEvent.Type == EventType.UNDERGROUND_CHALLENGE) {
            if (gameEvent.State == EventState.STARTED) {
                // For a still-running underground challenge the next race is prepared. The first
                // callback opens the map panel and the ready room; the other two go to the map.
                gameEventManager.PrepareRace(gameEvent, delegate {
                    CloseAll();
                    VMMapPanel.OpenMapPanelOnly(null);
                    uiManager.Open<VMUndergroundReadyRoom>().playerStats = statistics.Player;
                }, delegate {
                    GoToMap();
                }, delegate {
                    GoToMap();
                });
            } else if (gameEvent == null || gameEvent.RaceEndResponse == null || gameEvent.RaceEndResponse.Awards == null || gameEvent.RaceEndResponse.Awards.Prize == null) {
                GoToMap();
            } else {
                UndergroundResultsController controller = uiManager.Open<UndergroundResultsController>();
                controller.Init(gameEvent.State == EventState.COMPLETED, gameEvent.RaceEndResponse.Awards.Prize);
                controller.onClosedCallback += delegate {
                    GoToMap();
                };
            }
        } else {
            GoToMap();
        }
    }

    /// <summary>
    /// Everything is closed before loading, and the optional callback receives the map view once it
    /// opens.
    /// </summary>
    private void GoToMap(System.Action<VMMapScreen> onInited = null) {
        CloseAll();
        uiManager.OpenLoadingCars(delegate {
            VMMapScreen mapScreen = uiManager.Open<VMMapScreen>();
            if (onInited != null) {
                onInited(mapScreen);
            }
        });
    }

    private void CloseAndLoadGarage() {
        CloseAll();
        uiManager.LoadScene("Garage");
    }

    private void CloseAll() {
        uiManager.CloseAllViewsAndScreens();
    }
}
