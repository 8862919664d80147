/*
 * Drives the post-race results screen. OnAwake publishes a shared NDataResults context, and
 * OnStart fills it from the player and opponent statistics and the game event: times, prizes,
 * record flags, ranks and a StateString. OnShow subscribes to StateString changes, and each known
 * value opens a matching sub-screen through uiManager, replacing the previous one. The button
 * handlers either change StateString to switch sub-screens, or start an exit chain: league
 * promotion, then wild cards, then race awards, then OnRaceAwardsClosed, which routes to the map,
 * a real-time restart or upgrades. The isRacePressed flag keeps that chain from starting twice
 * until OnRaceAwardsClosed clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;
using Upgrades = EVTELIX.Upgrades;
using VMProfileShortPopup = ProfileShortPopupController;

/// <summary>
/// playerStatistics, opponentStatistics, gameEvent and uiManager are not declared in this class;
/// they are used as members supplied by the base class.
/// </summary>
public class VMResultScreen : VMAbstractGameEventResultScreen
{
	/// <summary>
	/// Width in UI units of the timeline that shift and distance markers are placed on. A marker at
	/// relative position p sits at x = 1522 * p, so 0.25 gives 380.5 and 1 gives the far end.
	/// </summary>
	private const float LINE_LENGTH = 1522f;
	/// <summary>
	/// Shared y offset for every distance marker placed by the Set*Distances helpers and Show60FT.
	/// </summary>
	private const float DISTANCES_YPOS = -75f;
	/// <summary>
	/// Colour that SetGrade applies first, so it stays for any grade other than BAD, GOOD or
	/// PERFECT.
	/// </summary>
	private static readonly Color COLOR_NA = new Color(100f / 255f, 100f / 255f, 100f / 255f);
	private static readonly Color COLOR_BAD = new Color(1f, 0f, 0f);
	private static readonly Color COLOR_GOOD = new Color(115f / 255f, 245f / 255f, 70f / 255f);
	private static readonly Color COLOR_PERFECT = new Color(1f, 160f / 255f, 0f);

	/// <summary>
	/// Instantiated only by CheckScreenShot; if it is left unassigned, no photofinish image is made
	/// and PhotofinishAvailable stays unset.
	/// </summary>
	[SerializeField]
	private VMPhotofinish photofinishScreenshotRootPrefab;
	/// <summary>
	/// The sub-screen opened for the current StateString. It is replaced only inside CloseScreen
	/// callbacks, so it can briefly point at a closing screen.
	/// </summary>
	private ScreenController currentSubView;
	/// <summary>
	/// Shared with the sub-screens through N2ORootContext, and set to null in OnClose so that a
	/// second close does nothing.
	/// </summary>
	private NDataResults contextResults;
	private ScreenController currentScreen;
	/// <summary>
	/// Set by the race and restart buttons and cleared in OnRaceAwardsClosed, so repeated taps
	/// cannot start the popup chain twice. The engine-blown exit returns before clearing it.
	/// </summary>
	private bool isRacePressed;
	/// <summary>
	/// Computed in OnStart from the server records and passed to the photofinish setup.
	/// </summary>
	private bool bestSpeedRecord;

	/// <summary>
	/// Filled asynchronously by the photofinish render callback. It stays null until then, and the
	/// photofinish share handler does nothing while it is null.
	/// </summary>
	private byte[] photofinishScreenshot;

	[SerializeField]
	private GameObject xmasBagGO;

	/// <summary>
	/// Its alpha is faded up to 1 by ShowButtonsRect once a sub-screen has been shown.
	/// </summary>
	[SerializeField]
	private UIRect buttonsRect;
	/// <summary>
	/// The tutorial and non-tutorial groups are shown as mutually exclusive sets, chosen by
	/// ShowAllButtons.
	/// </summary>
	[SerializeField]
	private GameObject tutorialButtonsGO;
	[SerializeField]
	private GameObject nonTutorialButtonsGO;
	/// <summary>
	/// ShowButtonsRect activates or deactivates each of these buttons on every sub-screen change.
	/// </summary>
	[SerializeField]
	private GameObject buttonSharingGO;
	[SerializeField]
	private GameObject buttonRTMMapGO;
	[SerializeField]
	private GameObject buttonRTMRaceAgainGO;
	[SerializeField]
	private GameObject buttonRaceGO;
	[SerializeField]
	private GameObject buttonNextGO;
	[SerializeField]
	private GameObject buttonRaceStatsGO;
	[SerializeField]
	private GameObject buttonRaceResultsGO;
	[SerializeField]
	private GameObject buttonMaintenanceGO;
	[SerializeField]
	private GameObject buttonUpgradeGO;
	[SerializeField]
	private GameObject buttonGarageGO;

	#region Injections

	/// <summary>
	/// None of the Inject fields are assigned in this class. They are expected to be set through
	/// the Inject attribute before OnStart runs.
	/// </summary>
	[Inject]
	private SystemTools systemTools;

	[Inject]
	private TeamsManager teamsManager;

	[Inject]
	private CareerManager careerManager;

	[Inject]
	private FacebookClient facebookClient;

	/// <summary>
	/// Despite its name, this field is used only in the tutorial debrief, to ask which upgrades the
	/// player's car could still take.
	/// </summary>
	[Inject]
	private MarketManager inventoryManager;

	[Inject]
	private CarAssetManager carAssetManager;

	[Inject]
	private TeamLogoLibrary teamLogoLibrary;

	[Inject]
	private GameEventManager gameEventManager;

	/// <summary>
	/// Its Maintenances dictionary maps localized labels to costs. A null dictionary means no
	/// maintenance data, and both InitRacePrizes and SetMaintenances then skip it.
	/// </summary>
	[Inject]
	private MaintenanceCalculator maintenance;

	[Inject]
	private ScreenshotRenderer screenshotRenderer;

	[Inject]
	private ShortProfileManager shortProfileManager;

	[Inject]
	private TickersManager tickersManager;

	#endregion

	/// <summary>
	/// Must run before OnStart, because OnStart and CheckEngineProblems branch on the TestDrive
	/// flag set here.
	/// </summary>
	protected override void OnAwake()
	{
		// The context is shared with the sub-views, whose bindings read it from the UI root. TestDrive
		// comes from the current scene and decides where times and shift data are read from.
		contextResults = N2ORootContext.GetContext<NDataResults>();
		N2ORootContext.FirstInstance.SetContext(contextResults);
		contextResults.TestDrive = RaceDriver.IsRaceDriverScene() ||
			RaceShopTestDrive.IsRaceShopTestDriveScene();
	}

	/// <summary>
	/// The order matters. Time labels are filled first for every case, test drives stop after their
	/// stats are set, and only ordinary races go on to prizes, records, state, ranks and like
	/// buttons.
	/// </summary>
	protected override void OnStart()
	{
		CheckEngineProblems();

		// In a test drive the distance comes from the RaceDriver racer statistics rather than from
		// playerStatistics.
		var dist = contextResults.TestDrive ?
			RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
		// The distance enum's name is used directly as the localization key.
		contextResults.DistanceString = Localization.Get(dist.ToString());

		// A test drive fills the stats view and sets StateString to "TestDrive", so none of the
		// code below runs for it.
		if (SetTestDriverData())
		{
			return;
		}

		LoadCarThumbnails();

		// IsResults and IsStats record which main view is active. ShowButtonsRect and
		// OnCloseMaintenencePressed read them.
		contextResults.IsResults = true;
		contextResults.IsStats = false;

		contextResults.Winner = playerStatistics.Winner;
		// Hints are offered only after a loss, past career stage 0, and never for DRIVERS_BATTLE
		// events.
		contextResults.ShowHints = !contextResults.Winner &&
			Settings.Profile.CareerStage > 0 &&
			gameEvent.Type != EventType.DRIVERS_BATTLE;
		// At career stage 0 the reduced tutorial button set is used instead.
		contextResults.ShowAllButtons = Settings.Profile.CareerStage > 0;
		InitRacePrizes();

		// Picks the comparison time. Server records from the car modifications come first.
		// Otherwise the verified race time is used, but only when none of the grip, nitro or power
		// boosters were used. With no end response at all, the player's own ServerTime is used.
		float oldRecord = playerStatistics.OldRecord;
		var endResponse = gameEvent.RaceEndResponse;
		if (endResponse != null)
		{
			if (endResponse.__isset.playerCarModifications &&
				endResponse.PlayerCarModifications.__isset.records)
			{
				// Records arrive as fixed-point values and are converted with
				// Upgrades.FromFixedFloat before comparing.
				bestSpeedRecord = Upgrades.FromFixedFloat(endResponse.PlayerCarModifications.Records.TopSpeed) > playerStatistics.OldTopSpeed;
				oldRecord = Upgrades.FromFixedFloat(endResponse.PlayerCarModifications.Records.BestTime);
			}
			else if (endResponse.__isset.verifiedRaceTime && !HasUsedIlligalBoosters())
			{
				oldRecord = Upgrades.FromFixedFloat(endResponse.VerifiedRaceTime);
			}
		}
		else
		{
			oldRecord = playerStatistics.ServerTime;
		}

		// A record needs a healthy engine and an improvement of at least 0.001. For example,
		// 10.500 against 10.498 gives 0.002 and counts, while 10.500 against 10.4995 gives 0.0005
		// and does not.
		contextResults.NewRecord = !playerStatistics.EngineBlown &&
			!playerStatistics.EngineStalled &&
			playerStatistics.OldRecord - oldRecord >= 0.001f;

		// If RaceDetails is null and the engine is fine, none of these branches applies, and
		// StateString keeps whatever value it already had.
		if (contextResults.RaceDetails != null &&
			!playerStatistics.EngineBlown &&
			!playerStatistics.EngineStalled)
		{
			contextResults.StateString = "MainResults";
		}
		else if (contextResults.EngineBlown)
		{
			contextResults.StateString = "EngineBlown";
		}
		else if (contextResults.EngineStalled)
		{
			contextResults.StateString = "EngineStalled";
		}

		SetPlayersRanks();

		SetLikeButtons();

		SetCarIntroContext();
	}

	/// <summary>
	/// Only grip, nitro and power boosters count here. Any other booster, such as PERFECT_RT_BOOST,
	/// still allows the verified race time to be used.
	/// </summary>
	private bool HasUsedIlligalBoosters()
	{
		return gameEvent.UseCarBoosters.Contains(CarBooster.GRIP_BOOST) ||
			gameEvent.UseCarBoosters.Contains(CarBooster.NITRO_BOOST) ||
			gameEvent.UseCarBoosters.Contains(CarBooster.POWER_BOOST);
	}

	/// <summary>
	/// Only for car-introduction events. The config goes into a static field on
	/// CarIntroRoadmapController, so it outlives this screen and is read when OpenCarIntroroadmap
	/// opens the roadmap later.
	/// </summary>
	private void SetCarIntroContext()
	{
		if (gameEvent.Type != EventType.CAR_INTRODUCTION)
		{
			return;
		}

		CarIntroRoadmapController.storedConfig = new RaceCarIntroPopupConfig
		{
			EventModel = gameEventManager.CreateGameEventModel(gameEvent) as GameCarIntroEventModel,
			ModelName = Settings.Profile.PlayerCars.CurrentCar.ModelName,
			PlayOpponentsAnimation = playerStatistics.Winner,
			Winner = playerStatistics.Winner,
			PreviousRaceNum = playerStatistics.PreviousRaceNum,
			WinTimeDifference = MathfUtils.Delta(opponentStatistics.ServerTime, playerStatistics.ServerTime)
		};
	}

	/// <summary>
	/// A true result tells OnStart to stop; false means this is an ordinary race.
	/// </summary>
	private bool SetTestDriverData()
	{
		if (contextResults.TestDrive)
		{
			SetPlayerData();
			SetOpponentData();
			ShowDistances();
			contextResults.StateString = "TestDrive";
			return true;
		}

		return false;
	}

	/// <summary>
	/// Fills both time labels. With a blown or stalled engine the player shows N/A and the opponent
	/// keeps its server time. A test drive uses client times from RaceDriver. Otherwise server
	/// times are used.
	/// </summary>
	private void CheckEngineProblems()
	{
		if (contextResults.EngineBlown || contextResults.EngineStalled)
		{
			contextResults.PlayerData.PlayerTime = Localization.Get("labelNA");
			contextResults.OpponentData.PlayerTime = opponentStatistics.ServerTime.ToLocalizedSec(noSec: true);
			return;
		}

		if (contextResults.TestDrive)
		{
			contextResults.PlayerData.PlayerTime = RaceDriver.RacerStatistics.ClientTime.ToLocalizedSec(noSec: true);
			contextResults.OpponentData.PlayerTime = RaceDriver.DriverStatistics.ClientTime.ToLocalizedSec(noSec: true);
			return;
		}

		contextResults.PlayerData.PlayerTime = playerStatistics.ServerTime.ToLocalizedSec(noSec: true);
		// An opponent time at or below Mathf.Epsilon is treated as not finished, and the DNF label
		// is shown instead.
		contextResults.OpponentData.PlayerTime = opponentStatistics.ServerTime > Mathf.Epsilon ?
				opponentStatistics.ServerTime.ToLocalizedSec(noSec: true) :
				Localization.Get("labelRTMDNF");
	}

	/// <summary>
	/// A rank is shown for each side only when the thrift car has potentialRank set; otherwise the
	/// rank fields are left as they were.
	/// </summary>
	private void SetPlayersRanks()
	{
		if (playerStatistics.PlayerCar.ThriftPlayerCar.__isset.potentialRank)
		{
			contextResults.PlayerData.ShowCarRankProperty.SetValue(true);
			contextResults.PlayerData.CarRankProperty.SetValue(playerStatistics.PlayerCar.CarRank);
		}

		if (opponentStatistics.PlayerCar.ThriftPlayerCar.__isset.potentialRank)
		{
			contextResults.OpponentData.ShowCarRankProperty.SetValue(true);
			contextResults.OpponentData.CarRankProperty.SetValue(opponentStatistics.PlayerCar.CarRank);
		}
	}

	/// <summary>
	/// Also called after a share screenshot, to restore the flags that OnScreenshotPrepare cleared.
	/// Likes are allowed only for a positive opponent id that differs from the player's. Id 0 locks
	/// the profile, and negative ids get neither flag.
	/// </summary>
	private void SetLikeButtons()
	{
		contextResults.OpponentData.AnimateLikeButtonProperty.SetValue(false);
		if (opponentStatistics.PlayerId != playerStatistics.PlayerId && opponentStatistics.PlayerId > 0)
		{
			contextResults.OpponentData.LikeButtonAvailable = true;
		}
		if (opponentStatistics.PlayerId == 0)
		{
			contextResults.OpponentData.IsProfileLocked = true;
		}
	}

	/// <summary>
	/// Subscribes first, then calls OnStateChanged once by hand, so the sub-screen for the
	/// StateString set in OnStart opens immediately.
	/// </summary>
	protected override void OnShow()
	{
		contextResults.StateStringProperty.OnChange += OnStateChanged;
		OnStateChanged();

		contextResults.OnOpponentCarLike += OnLikePressed;
		contextResults.OnOpponentProfile += OnOpponentProfilePressed;
		CheckScreenShot();
		ShowConsumablesAndBoostersOverflowTickers();
	}

	/// <summary>
	/// Closes the active sub-screen and detaches the context handlers. RemoveContext pairs with the
	/// SetContext in OnAwake.
	/// </summary>
	protected override void OnClose()
	{
		if (contextResults == null) return;

		if (currentSubView != null)
			currentSubView.CloseScreen();

		contextResults.OnOpponentCarLike -= OnLikePressed;
		contextResults.StateStringProperty.OnChange -= OnStateChanged;
		N2ORootContext.RemoveContext(contextResults);
		contextResults = null;
	}

	/// <summary>
	/// The back key behaves exactly like the race button, including its isRacePressed guard.
	/// </summary>
	public override void OnBackPressed()
	{
		OnRacePressed();
	}

	/// <summary>
	/// Builds a shareable photofinish image. It is skipped in the four listed scenes, when the
	/// renderer captured no photofinish, or when no prefab is set. Otherwise it instantiates the
	/// prefab, fills it with race data, renders it through its own camera, and then destroys it.
	/// </summary>
	void CheckScreenShot()
	{
		string curScene = SceneExtensions.CurrentSceneName;
		if (curScene.Equals("RaceDriver") ||
			curScene.Equals("RaceTutorial") ||
			curScene.Equals("RaceTuning") ||
			curScene.Equals("RaceTuningAlone") ||
			!screenshotRenderer.PhotofinishCaptured ||
			photofinishScreenshotRootPrefab == null)
		{
			return;
		}
		// Set before the asynchronous render finishes, so photofinishScreenshot can still be null
		// for a while.
		contextResults.PhotofinishAvailable = true;
		VMPhotofinish screenshotRoot = (VMPhotofinish)Instantiate(photofinishScreenshotRootPrefab);

		screenshotRoot.Setup(playerStatistics.PlayerCar.ModelName,
			carAssetManager.GetBrandLogo(playerStatistics.PlayerCar.BrandName),
			playerStatistics.PlayerCar.CarRank, playerStatistics.RaceDistance, playerStatistics.ServerTime,
			playerStatistics.TopSpeed, playerStatistics.ReactionTime, gameEvent.Type,
			contextResults.NewRecord, bestSpeedRecord,
			gameEvent.UseCarBoosters.Count > 0, playerStatistics.Winner, gameEvent.Name);

		// The callback owns the instance's lifetime: it destroys the temporary root once its bytes
		// are stored.
		screenshotRenderer.MakePhotofinishUIScreenshot(screenshotRoot.shareCamera, bytes =>
		{
			Destroy(screenshotRoot.gameObject);
			photofinishScreenshot = bytes;
		});
	}

	/// <summary>
	/// Registered on each sub-screen's OnShown, so the buttons are recomputed after every state
	/// change. Tutorial real-time races show only the map and race-again buttons. Otherwise the
	/// tutorial set appears at stage 0, or the full set with test-drive and real-time overrides.
	/// </summary>
	private void ShowButtonsRect()
	{
		var isRTmap = gameEvent != null && gameEvent.Type == EventType.REAL_TIME_SIMPLE;
		var isUndergroundEvent = gameEvent != null && gameEvent.Type == EventType.UNDERGROUND_CHALLENGE;

		if (!contextResults.ShowAllButtons && isRTmap)
		{
			tutorialButtonsGO.SetActive(false);
			nonTutorialButtonsGO.SetActive(true);

			buttonRaceStatsGO.SetActive(false);
			buttonRaceResultsGO.SetActive(false);
			buttonRaceGO.SetActive(false);
			buttonGarageGO.SetActive(false);
			buttonNextGO.SetActive(false);

			buttonRTMMapGO.SetActive(true);
			buttonRTMRaceAgainGO.SetActive(true);

			buttonSharingGO.SetActive(false);
			buttonMaintenanceGO.SetActive(false);
			buttonUpgradeGO.SetActive(false);
		}
		else
		{
			tutorialButtonsGO.SetActive(!contextResults.ShowAllButtons);
			nonTutorialButtonsGO.SetActive(contextResults.ShowAllButtons);

			if (contextResults.ShowAllButtons)
			{
				buttonRaceStatsGO.SetActive(contextResults.IsResults);
				buttonRaceResultsGO.SetActive(contextResults.IsStats);
				// A blown engine swaps the race button for the garage button.
				buttonRaceGO.SetActive(!contextResults.EngineBlown);
				buttonGarageGO.SetActive(contextResults.EngineBlown);
				buttonNextGO.SetActive(false);

				buttonRTMMapGO.SetActive(false);
				buttonRTMRaceAgainGO.SetActive(false);

				buttonSharingGO.SetActive(contextResults.SharingAvailable);

				if (!contextResults.EngineBlown)
				{
					// A test drive leaves Next as the only visible button, which loads the garage.
					if (contextResults.TestDrive)
					{
						buttonSharingGO.SetActive(false);
						buttonRTMMapGO.SetActive(false);
						buttonRTMRaceAgainGO.SetActive(false);
						buttonRaceGO.SetActive(false);
						buttonGarageGO.SetActive(false);
						buttonMaintenanceGO.SetActive(false);
						buttonUpgradeGO.SetActive(false);
						buttonRaceStatsGO.SetActive(false);
						buttonRaceResultsGO.SetActive(false);
						buttonNextGO.SetActive(true);
					}
					else if (isRTmap)
					{
						buttonSharingGO.SetActive(false);
						buttonRaceGO.SetActive(false);
						buttonNextGO.SetActive(false);
						buttonGarageGO.SetActive(false);
						buttonRTMMapGO.SetActive(true);
						buttonRTMRaceAgainGO.SetActive(true);
					}
				}

				// For underground events maintenance is offered only with a healthy engine. For
				// other events this step leaves the maintenance button unchanged.
				if (isUndergroundEvent)
				{
					buttonMaintenanceGO.SetActive(!contextResults.EngineBlown && !contextResults.EngineStalled);
				}
			}
		}

		// Skips the fade when the rect is already at least 0.99 opaque, so repeated state changes
		// do not restart it. Otherwise it fades to full alpha over 0.33 seconds.
		if (buttonsRect.finalAlpha >= .99f)
			return;

		TweenAlpha.Begin(buttonsRect.gameObject, .33f, 1f);
	}

	/// <summary>
	/// A shorter form of OnStateChanged. It requires currentSubView to be non-null and closes it at
	/// once, without waiting for it to finish showing.
	/// </summary>
	public void ForceStateChange()
	{
		var stateType = GetSubscreenType(contextResults.StateString);
		if (stateType == null) return;
		if (currentSubView.GetType() == stateType) return;

		currentSubView.CloseScreen(() =>
		{
			currentSubView = uiManager.Open(stateType);
			if (currentSubView != null)
			{
				currentSubView.Events.OnShown.Add(ShowButtonsRect);
			}
		});
	}

	/// <summary>
	/// Swaps sub-screens when StateString changes. An unknown state or the same type does nothing.
	/// A shown screen is closed before the new one opens. A screen still showing is closed only
	/// after its OnShown fires. With no current screen, the new one opens directly.
	/// </summary>
	void OnStateChanged()
	{
		var stateType = GetSubscreenType(contextResults.StateString);
		if (stateType == null) return;

		if (currentSubView != null)
		{
			if (currentSubView.GetType() == stateType) return;

			if (currentSubView.Shown)
			{
				currentSubView.CloseScreen(() =>
				{
					currentSubView = uiManager.Open(stateType);
					if (currentSubView != null)
					{
						currentSubView.Events.OnShown.Add(ShowButtonsRect);
					}
				});
			}
			else
			{
				// Deferring the close until OnShown avoids closing a screen that is still in its
				// show sequence.
				currentSubView.Events.OnShown.Add(() =>
				{
					currentSubView.CloseScreen(() =>
					{
						currentSubView = uiManager.Open(stateType);
						if (currentSubView != null)
						{
							currentSubView.Events.OnShown.Add(ShowButtonsRect);
						}
					});
				});
			}
		}
		else
		{
			currentSubView = uiManager.Open(stateType);
			if (currentSubView != null)
			{
				currentSubView.Events.OnShown.Add(ShowButtonsRect);
			}
		}
	}

	/// <summary>
	/// The single mapping from state strings to sub-screen types. Any other string gives null,
	/// which the callers treat as "stay as is".
	/// </summary>
	Type GetSubscreenType(string stateString)
	{
		switch (stateString)
		{
		case "MainResults": return typeof(VMResultScreenMain);
		case "EngineBlown": return typeof(VMResultScreenEngineBlown);
		case "EngineStalled": return typeof(VMResultScreenEngineStalled);
		case "Maintenance": return typeof(VMResultScreenMaintenance);
		case "RaceStats": return typeof(VMResultScreenStats);
		case "TestDrive": return typeof(VMResultScreenTestDrive);
		default: return null;
		}
	}

	/// <summary>
	/// The total defaults to N/A and is replaced only by a positive value under the total key.
	/// Every other entry fills the next of six part slots in dictionary enumeration order. Entries
	/// beyond the sixth still advance count but are not shown, and unused slots keep their previous
	/// visibility.
	/// </summary>
	private void SetMaintenances()
	{
		contextResults.Maintenance.MaintenanceTotalMoneyProperty.SetValue(Localization.Get("labelNA"));

		Dictionary<string, int> map = maintenance.Maintenances;

		if (map == null)
		{
			return;
		}
		var moneyMaintenanceKey = "maintenance8".Localize();
		// The dictionary indexer requires the localized total key to be present; a missing key
		// throws KeyNotFoundException.
		int moneyMaintenanceValue = map[moneyMaintenanceKey];

		if (moneyMaintenanceValue > 0)
		{
			contextResults.Maintenance.MaintenanceTotalMoneyProperty.SetValue(moneyMaintenanceValue.ToString("0"));
		}

		// Example: the total plus three part entries make slots 1 to 3 visible, and slots 4 to 6
		// are not touched.
		int count = 1;
		foreach (KeyValuePair<string, int> pair in map)
		{
			if (pair.Key.Equals(Localization.Get("maintenance8"))) continue;

			switch (count)
			{
			case 1:
				contextResults.Maintenance.MaintenancePart1VisibilityProperty.SetValue(true);
				contextResults.Maintenance.MaintenancePart1MoneyProperty.SetValue(pair.Value);
				contextResults.Maintenance.MaintenancePart1TextProperty.SetValue(pair.Key);
				break;
			case 2:
				contextResults.Maintenance.MaintenancePart2VisibilityProperty.SetValue(true);
				contextResults.Maintenance.MaintenancePart2MoneyProperty.SetValue(pair.Value);
				contextResults.Maintenance.MaintenancePart2TextProperty.SetValue(pair.Key);
				break;
			case 3:
				contextResults.Maintenance.MaintenancePart3VisibilityProperty.SetValue(true);
				contextResults.Maintenance.MaintenancePart3MoneyProperty.SetValue(pair.Value);
				contextResults.Maintenance.MaintenancePart3TextProperty.SetValue(pair.Key);
				break;
			case 4:
				contextResults.Maintenance.MaintenancePart4VisibilityProperty.SetValue(true);
				contextResults.Maintenance.MaintenancePart4MoneyProperty.SetValue(pair.Value);
				contextResults.Maintenance.MaintenancePart4TextProperty.SetValue(pair.Key);
				break;
			case 5:
				contextResults.Maintenance.MaintenancePart5VisibilityProperty.SetValue(true);
				contextResults.Maintenance.MaintenancePart5MoneyProperty.SetValue(pair.Value);
				contextResults.Maintenance.MaintenancePart5TextProperty.SetValue(pair.Key);
				break;
			case 6:
				contextResults.Maintenance.MaintenancePart6VisibilityProperty.SetValue(true);
				contextResults.Maintenance.MaintenancePart6MoneyProperty.SetValue(pair.Value);
				contextResults.Maintenance.MaintenancePart6TextProperty.SetValue(pair.Key);
				break;
			}
			count++;
		}
	}
		
	/// <summary>
	/// Fills names and cars first, then prize strings from stats.Awards, with the maintenance cost
	/// taken off the total. Without awards, only the total "0", the maintenance flag and the Xmas
	/// flag are set.
	/// </summary>
	private void InitRacePrizes()
	{
		var stats = playerStatistics;
		InitDriversData();

		var map = maintenance.Maintenances;

		contextResults.WonSomething = stats.WonSomethingExceptConsumables;
		if (stats.Awards != null)
		{
			// The bonus percent is divided by 100, and 1 is used when it is unset. For example,
			// 150 gives 1.5: the label gets " x1.5" and 200 original funds become a prize of 300.
			// A factor of exactly 1 adds no suffix.
			var bonus = stats.Awards.__isset.bonusFundsManagerInPercent ? stats.Awards.BonusFundsManagerInPercent / 100f : 1f;
			contextResults.MoneyRacePrizeLabel = "labelResultsRacePrize".Localize() + (bonus.Equals(1f) ? string.Empty : " x" + bonus.ToString("0.##"));
			contextResults.MoneyRacePrize = Mathf.RoundToInt(bonus * stats.Awards.OriginalFunds).ToString("0");
			contextResults.HaveSkillPrize = stats.Awards.BonusFundsSkills > 0;
			contextResults.MoneySkillPrize = stats.Awards.BonusFundsSkills.ToString("0");
			// The team bonus starts out visible whenever the TEAM content is unlocked; the
			// branches below can hide it or set its text.
			contextResults.HaveTeamBonus = Settings.Profile.Locks.IsUnlocked(UnlockableContent.TEAM);
			// There are three cases. A server-sent team bonus is shown as is. The last race of a
			// default event with race details hides it. Anything else goes to the motivational
			// text.
			if (stats.Awards.__isset.bonusFundsTeam)
			{
				contextResults.MoneyTeamBonus = stats.Awards.BonusFundsTeam.ToString("0");
			}
			else if (gameEvent.Type == EventType.DEFAULT &&
				contextResults.RaceDetails != null &&
				gameEvent.IsLastRace())
			{
				contextResults.HaveTeamBonus = false;
				contextResults.MoneyTeamBonus = string.Empty;
			}
			else
			{
				ShowMotivationalTeamBonus(stats);
			}
			contextResults.WonRC = stats.Awards.ClanPoints > 0;
			contextResults.RCPoints = stats.Awards.ClanPoints.ToString("0");
			contextResults.HaveConsumables = stats.Awards.__isset.consumables &&
				stats.Awards.Consumables.Count > 0;
			if (contextResults.HaveConsumables)
			{
				contextResults.Consumables = stats.Awards.Consumables;
				// Only the first consumable in enumeration order is shown as the count and icon;
				// the loop breaks after one item.
				foreach (var consumable in stats.Awards.Consumables)
				{
					contextResults.ConsumableCount = "+" + consumable.Value.ToString("0");
					contextResults.ConsumableIcon = "Consumable-" + consumable.Key;
					break;
				}
			}
			if (map == null)
			{
				contextResults.MoneyTotal = stats.Awards.TotalFunds.ToString("0");
			}
			else
			{
				var maintenanceKey = "maintenance8".Localize();
				int moneyMaintenance = map[maintenanceKey];
				// A positive maintenance cost is taken off the total; for example, 1000 funds and
				// 200 maintenance show "800".
				contextResults.MoneyTotal = moneyMaintenance > 0 ?
					(stats.Awards.TotalFunds - moneyMaintenance).ToString("0") :
					stats.Awards.TotalFunds.ToString("0");
			}
		}
		else
		{
			contextResults.MoneyTotal = "0";
		}

		// Reset first, so the maintenance line appears only when the dictionary exists and its
		// total is positive.
		contextResults.HaveMaintenance = false;
		if (map != null)
		{
			string maintenanceKey = "maintenance8".Localize();
			if (map[maintenanceKey] > 0)
			{
				contextResults.MoneyMaintenance = map[maintenanceKey].ToString("0");
				contextResults.HaveMaintenance = true;
			}
		}

		contextResults.HaveXmasBag = gameEvent.Type == EventType.XMAS && contextResults.Winner;
	}

	/// <summary>
	/// A team member sees "0". A player who is not in a team and lost gets the bonus hidden. A
	/// winner outside a team sees red text "0/x", where x is the bonus the bronze level-one team
	/// would have paid. If the team config or its entries are null, the text is not set here.
	/// </summary>
	private void ShowMotivationalTeamBonus(FullPlayerStatistics stats)
	{
		if (Settings.Profile.IsInTeam)
		{
			contextResults.MoneyTeamBonus = "0";
			return;
		}

		if (!contextResults.Winner)
		{
			contextResults.HaveTeamBonus = false;
			contextResults.MoneyTeamBonus = string.Empty;
			return;
		}

		var teamConfig = Settings.Config.TeamConfig;
		float bonus = 0f;
        if ((teamConfig != null) && (teamConfig.Entries != null))
        {
            if (((teamConfig.Entries.ContainsKey(TeamLeague.BRONZE) &&
                teamConfig.Entries[TeamLeague.BRONZE].ContainsKey(TeamLeagueLevel.ONE)) &&
                (teamConfig.Entries[TeamLeague.BRONZE][TeamLeagueLevel.ONE] != null)))
            {
                // An unset percent counts as 0. For example, 20 percent of 1234 original funds
                // gives ceil(246.8) = 247, shown as "0/247".
                bonus = (teamConfig.Entries[TeamLeague.BRONZE][TeamLeagueLevel.ONE].__isset.passiveBonusInPercent
                    ? teamConfig.Entries[TeamLeague.BRONZE][TeamLeagueLevel.ONE]
                         .PassiveBonusInPercent
                    : 0)/100f;
            }
            contextResults.MoneyTeamBonus = "[FF0000]"
                 + "labelMoneyFormat".Localize().Replace("{money}", "0/" + Mathf.CeilToInt(stats.Awards.OriginalFunds*bonus)) + "[-]";
        }
	}

	/// <summary>
	/// The opponent always shows its stock car. When the event races in the opponent's car, the
	/// player's thumbnail reuses that same texture instead of loading its own.
	/// </summary>
	private void LoadCarThumbnails()
	{
		contextResults.OpponentData.PlayerCarThumbnail = carAssetManager
			.LoadLargeThumbnail(opponentStatistics.PlayerCar.StockCar);

		if (!gameEvent.UseOpponentCar)
		{
			var playerThumbnail = carAssetManager.LoadLargeThumbnail(playerStatistics.PlayerCar);
			contextResults.PlayerData.PlayerCarThumbnailProperty.SetValue(playerThumbnail);
		}
		else
		{
			contextResults.PlayerData.PlayerCarThumbnail = contextResults.OpponentData.PlayerCarThumbnail;
		}
	}

	/// <summary>
	/// The first step of the exit chain. Each step opens its popup and continues only when that
	/// popup is hidden or dismissed, ending in OnRaceAwardsClosed with the original exit type.
	/// </summary>
	private void CheckAndShowLeaguePromotionPopup(RaceAwardsScreenExitType exitType)
	{
		if (contextResults.LeaguePromoted)
		{
			var leaguePromotionScreen = uiManager.Open<LeaguePromotionController>();
			leaguePromotionScreen.Events.OnHidden.Add(() => { CheckAndShowWildCards(exitType); });
		}
		else
		{
			CheckAndShowWildCards(exitType);
		}
	}

	private void CheckAndShowWildCards(RaceAwardsScreenExitType exitType)
	{
		if (playerStatistics != null && playerStatistics.WonWildCards)
		{
			// The precondition is that WonWildCards implies at least one collected item with a
			// wild card, because the type is read from index 0. The count includes all such items.
			var wildCardList = playerStatistics.CollectedBlueprintItems.Where((bpItem) => bpItem.__isset.wildCard).ToList();

			var title = "labelCongratulations".Localize();
			var type = wildCardList[0].WildCard.Type;
			var count = wildCardList.Count;
			var text = "labelCarIntroClaimRew".Localize();

			SuperBoxController.ShowPopup(uiManager, title, type, count, text, () => { CheckAndShowRaceAwards(exitType); });
		}
		else
		{
			CheckAndShowRaceAwards(exitType);
		}
	}

	private void CheckAndShowRaceAwards(RaceAwardsScreenExitType exitType)
	{
		if (playerStatistics != null && playerStatistics.WonSomethingExceptWildCards)
		{
			var raceAwardsScreen = uiManager.Open<VMRaceAwardsScreen>();
			raceAwardsScreen.playerStatistics = playerStatistics;
			// Wild cards were already shown in the previous step, so the awards screen is told to
			// skip them.
			raceAwardsScreen.IgnoreWildCards = true;
			raceAwardsScreen.Init(OnRaceAwardsClosed, exitType);
		}
		else
		{
			OnRaceAwardsClosed(exitType, null);
		}
	}

	/// <summary>
	/// Shows one ticker per overflowed consumable and one per overflowed booster. The booster
	/// format receives the amount won including overflow, the name, the limit and the name again;
	/// for example, limit 5 and overflow 2 give 7 and 5.
	/// </summary>
	private void ShowConsumablesAndBoostersOverflowTickers()
	{
		if (playerStatistics == null ||
			playerStatistics.Awards == null)
		{
			return;
		}

		var str = "";
		var consumablesOverflow = playerStatistics.Awards.ConsumablesOverflow;
		if (playerStatistics.Awards.__isset.consumablesOverflow && consumablesOverflow.Count > 0)
		{
			str = Localization.Get("labelUKLimit");
			foreach (KeyValuePair<Consumable, int> consumable in consumablesOverflow)
			{
				var name = Localization.Get("Consumable" + "_" + consumable.Key);
				tickersManager.ShowLocalizedMessage(str.Replace("%consumable_name", name));
			}
		}

		var boosterOverflow = playerStatistics.Awards.CarBoostersOverflow;
		if (playerStatistics.Awards.__isset.carBoostersOverflow && boosterOverflow.Count > 0)
		{
			str = Localization.Get("labelCarBoosterOverflow");
			foreach (KeyValuePair<CarBooster, int> carBooster in boosterOverflow)
			{
				var name = Localization.Get("labelBoosterName" + (int)carBooster.Key);
				var limit = Settings.Config.CarBoosterLimits[carBooster.Key];
				tickersManager.ShowLocalizedMessage(string.Format(str, limit + carBooster.Value, name, limit, name));
			}
		}
	}

	/// <summary>
	/// The end of the exit chain. It clears isRacePressed so the buttons work again. BACK stays on
	/// this screen, RTM_RESTART opens online search, MAP may show the rate-us popup before leaving,
	/// and UPGRADE opens upgrades.
	/// </summary>
	void OnRaceAwardsClosed(RaceAwardsScreenExitType exitType, UpgradeCategory? category)
	{
		isRacePressed = false;
		switch (exitType)
		{
		case RaceAwardsScreenExitType.BACK:
			break;
		case RaceAwardsScreenExitType.RTM_RESTART:
			var screen = uiManager.Open<SearchOnlineLoadingController>();
			// This screen closes only once the search screen is shown, so there is never an empty
			// frame between them.
			screen.Events.OnShown.Add(() => { CloseScreen(); });
			break;
		case RaceAwardsScreenExitType.MAP:
			ShowRateUsPopup(OnRateUsPopupHiddenAfterRacePressed);
			break;
		case RaceAwardsScreenExitType.UPGRADE:
			// With a category, the garage scene is loaded and the upgrades screen is initialized
			// for that category when a view is next created. Without one, the default upgrades
			// flow is used.
			if (category.HasValue)
			{
				uiManager.CloseAllViewsAndScreens();
				uiManager.LoadScene<UpgradesScreenController>("Garage", false);
				uiManager.OnViewCreatedOnce += (obj) =>
				{
					var upgradesScreen = uiManager.GetScreen<UpgradesScreenController>();
					upgradesScreen.Init(category.Value, 0, false);
				};
			}
			else
			{
				OnUpgradesPressedCallback();
			}
			break;
		}
	}

	/// <summary>
	/// Always false for real-time events. Otherwise it reads the booster list from the signed race
	/// cache of the start response, which must be present.
	/// </summary>
	bool IsPerfectRtBoosterUsed
	{
		get
		{
			if (gameEvent.Type == EventType.REAL_TIME_SIMPLE)
				return false;

			RaceCache raceCache = gameEvent.RaceStartResponse.RaceCacheSigned.RaceCacheObject;
			return raceCache.__isset.useCarBoosters && raceCache.UseCarBoosters.Contains(CarBooster.PERFECT_RT_BOOST);
		}
	}

	/// <summary>
	/// Car names fall back to the model name when empty. A team logo is loaded only when the player
	/// is in a team and a logo id exists, and IsTeamMember follows from the loaded logo. Clan logos
	/// use a "logo&lt;clan&gt;-small" sprite name or a fixed default.
	/// </summary>
	private void InitDriversData()
	{
		var stats = playerStatistics;
		var oppStats = opponentStatistics;

		contextResults.PlayerData.PlayerNameProperty.SetValue(stats.PlayerName);
		string nameString = !string.IsNullOrEmpty(stats.PlayerCar.Name) ? stats.PlayerCar.Name : stats.PlayerCar.ModelName;
		contextResults.PlayerData.PlayerCarProperty.SetValue(nameString);

		if (Settings.Profile.IsInTeam)
		{
			var logoL = teamsManager.GetTeamLogo(Settings.Profile.TeamId);
			contextResults.PlayerData.TeamLogo = logoL != null ? teamLogoLibrary.LoadTeamLogo(logoL) : null;
		}
		else
		{
			contextResults.PlayerData.TeamLogo = null;
		}
		contextResults.PlayerData.IsTeamMember = (contextResults.PlayerData.TeamLogo != null);
		contextResults.PlayerData.PlayerClanLogo = Settings.Profile.IsClanMember ?
			"logo" + Settings.Profile.Clan + "-small" : "adevault-clanlogo-small";

		contextResults.OpponentData.PlayerNameProperty.SetValue(oppStats.PlayerName);
		nameString = !string.IsNullOrEmpty(oppStats.PlayerCar.Name) ? oppStats.PlayerCar.Name : oppStats.PlayerCar.ModelName;
		contextResults.OpponentData.PlayerCarProperty.SetValue(nameString);
		contextResults.OpponentData.IsTeamMember = (oppStats.TeamLogo != null);
		contextResults.OpponentData.TeamLogo = oppStats.TeamLogo != null ?
			teamLogoLibrary.LoadTeamLogo(oppStats.TeamLogo) : null;
		// Opponent clan ids of 0 and above get a clan sprite; negative ids fall back to the
		// default logo.
		contextResults.OpponentData.PlayerClanLogo = oppStats.ClanID >= 0 ?
			"logo" + oppStats.ClanID + "-small" : "adevault-clanlogo-small";
	}

	/// <summary>
	/// Fills the player's row of the stats view. Outside test drives it shows timing labels, with
	/// N/A for a zero reaction time unless the perfect-reaction booster was used, and N/A for
	/// acceleration times of 1 or less. In every case it then lays out shift markers from the
	/// switch data.
	/// </summary>
	private void SetPlayerData()
	{
		var stats = playerStatistics;
		if (!contextResults.TestDrive)
		{
			contextResults.PlayerData.PlayerReactionTimeProperty.SetValue(stats.ReactionTime > 0 || IsPerfectRtBoosterUsed ?
				stats.ReactionTime.ToLocalizedSec() : Localization.Get("labelNA"));
			contextResults.PlayerData.Player60AccelTimeProperty.SetValue(stats.Time60 > 1 ? stats.Time60.ToLocalizedSec() : Localization.Get("labelNA"));
			contextResults.PlayerData.Player100AccelTimeProperty.SetValue(stats.Time100 > 1 ? stats.Time100.ToLocalizedSec() : Localization.Get("labelNA"));
			contextResults.PlayerData.PlayerTopSpeedProperty.SetValue(stats.TopSpeed.ToLocalizedSpeed());
			var d = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
			// Three sub-distances are expected. Their split times go to the three time fields and
			// their names to the shared labels.
			var distances = d.GetSubDistancesByDistance();
			contextResults.PlayerData.Player60ftTime = stats.GetDistanceDataTimeString(distances[0]);
			contextResults.PlayerData.Player330ftTime = stats.GetDistanceDataTimeString(distances[1]);
			contextResults.PlayerData.Player14MileTime = stats.GetDistanceDataTimeString(distances[2]);
			contextResults.LabelDistance1 = distances[0].Localize();
			contextResults.LabelDistance2 = distances[1].Localize();
			contextResults.LabelDistance3 = distances[2].Localize();
		}

		// The first switch is Gear1, pinned to the left end of the player row at y 12.5. In a test
		// drive it is the first recorded switch; otherwise it is the DISTANCE_0 entry, and it is
		// skipped when that entry is absent.
		SwitchData firstSwitch = null;
		if (contextResults.TestDrive)
		{
			firstSwitch = RaceDriver.RacerStatistics.SwitchDataList.Count > 0 ? RaceDriver.RacerStatistics.SwitchDataList[0] : null;
		}
		else
		{
			firstSwitch = playerStatistics.DistanceData.ContainsKey(Distance.DISTANCE_0) ?
				playerStatistics.DistanceData[Distance.DISTANCE_0] : null;
		}
		if (firstSwitch != null)
		{
			SetGrade(firstSwitch.Grade, contextResults.PlayerShifts.Gear1);
			contextResults.PlayerShifts.Gear1.RPM = firstSwitch.Rpm.ToLocalizedRPM();
			contextResults.PlayerShifts.Gear1.Visibility = true;
			contextResults.PlayerShifts.Gear1.Position = "00";
			contextResults.PlayerShifts.Gear1.AnchorPosition = new Vector3(0, 12.5f, 0);
		}

		var overallSwitchDatas = contextResults.TestDrive ?
			RaceDriver.RacerStatistics.SwitchDataList : playerStatistics.SwitchDataList;
		// InitStats starts at index 1, because index 0 is the Gear1 entry handled above.
		InitStats(contextResults.PlayerShifts, overallSwitchDatas, true);

		if (stats != null && stats.PlayerCar != null && stats.PlayerCar.ThriftPlayerCar != null &&
			stats.PlayerCar.ThriftPlayerCar.__isset.potentialRank)
		{
			contextResults.PlayerData.ShowCarRankProperty.SetValue(true);
			contextResults.PlayerData.CarRankProperty.SetValue(stats.PlayerCar.CarRank);
		}
		contextResults.PlayerShifts.EnableAutoCenterProperty.SetValue(true);
	}

	/// <summary>
	/// Fills the opponent's row. A test drive reads RaceDriver driver switches, which must hold at
	/// least one entry, and uses y -12.5. An ordinary race shows timing labels like the player row,
	/// but without the booster exception, and returns early when the car has no potentialRank.
	/// </summary>
	private void SetOpponentData()
	{
		if (contextResults.TestDrive)
		{
			SetGrade(RaceDriver.DriverStatistics.SwitchDataList[0].Grade, contextResults.OpponentShifts.Gear1);
			contextResults.OpponentShifts.Gear1.RPM = RaceDriver.DriverStatistics.SwitchDataList[0].Rpm.ToLocalizedRPM();
			contextResults.OpponentShifts.Gear1.Visibility = true;
			contextResults.OpponentShifts.Gear1.Position = "00";
			contextResults.OpponentShifts.Gear1.AnchorPosition = new Vector3(0, -12.5f, 0);

			InitStats(contextResults.OpponentShifts, RaceDriver.DriverStatistics.SwitchDataList, false);
			contextResults.OpponentShifts.EnableAutoCenterProperty.SetValue(true);
		}
		else
		{
			var stats = opponentStatistics;
			contextResults.OpponentData.PlayerReactionTimeProperty.SetValue(stats.ReactionTime > 0 ?
				stats.ReactionTime.ToLocalizedSec() : Localization.Get("labelNA"));
			contextResults.OpponentData.Player60AccelTimeProperty.SetValue(stats.Time60 > 1 ? stats.Time60.ToLocalizedSec() : Localization.Get("labelNA"));
			contextResults.OpponentData.Player100AccelTimeProperty.SetValue(stats.Time100 > 1 ? stats.Time100.ToLocalizedSec() : Localization.Get("labelNA"));
			contextResults.OpponentData.PlayerTopSpeedProperty.SetValue(stats.TopSpeed.ToLocalizedSpeed());
			var d = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
			var distances = d.GetSubDistancesByDistance();
			contextResults.OpponentData.Player60ftTime = stats.GetDistanceDataTimeString(distances[0]);
			contextResults.OpponentData.Player330ftTime = stats.GetDistanceDataTimeString(distances[1]);
			contextResults.OpponentData.Player14MileTime = stats.GetDistanceDataTimeString(distances[2]);
			contextResults.LabelDistance1 = distances[0].Localize();
			contextResults.LabelDistance2 = distances[1].Localize();
			contextResults.LabelDistance3 = distances[2].Localize();

			if (!stats.PlayerCar.ThriftPlayerCar.__isset.potentialRank)
			{
				return;
			}
			contextResults.OpponentData.ShowCarRankProperty.SetValue(true);
			contextResults.OpponentData.CarRankProperty.SetValue(stats.PlayerCar.CarRank);
		}
	}

	/// <summary>
	/// Places each switch after the first. Nitro switches go to the Nitro slot, and other switches
	/// take Gear2, Gear3 and so on in order. For example, with i = 1, a gear at relative position
	/// 0.25 on the player row becomes Gear2, Position "02", at (380.5, 12.5).
	/// </summary>
	private void InitStats(NDataPlayerGearShifts player, List<SwitchData> switchData, bool isPlayer)
	{
		int gearIndex = 0;
		for (int i = 1; i < switchData.Count; i++)
		{
			NDataGearShiftingStats stat = null;
			float yPos = 0;
			if (switchData[i].Type == SwitchType.NITRO)
			{
				// Nitro markers use their own row offsets, -18 for the player and -41.8 for the
				// opponent, so they sit apart from the gear markers.
				yPos = isPlayer ? -18f : -41.8f;
				stat = player.Nitro;
				SetGrade(switchData[i].Grade, stat);
				SetStats(switchData[i], stat);
			}
			else
			{
				yPos = isPlayer ? 12.5f : -12.5f;
				stat = GetGearStat(player, gearIndex++);
				SetGrade(switchData[i].Grade, stat);
				SetStats(switchData[i], stat);
			}
			stat.Visibility = true;
			stat.Position = "0" + (i + 1);
			stat.AnchorPosition = new Vector3(LINE_LENGTH * switchData[i].RelativePosition, yPos, 0);
		}
	}

	/// <summary>
	/// Indexes 0 to 6 map to Gear2 through Gear8; index 7 or more falls back to the Nitro slot.
	/// </summary>
	private NDataGearShiftingStats GetGearStat(NDataPlayerGearShifts player, int index)
	{
		switch (index)
		{
		case 0: return player.Gear2;
		case 1: return player.Gear3;
		case 2: return player.Gear4;
		case 3: return player.Gear5;
		case 4: return player.Gear6;
		case 5: return player.Gear7;
		case 6: return player.Gear8;
		default: return player.Nitro;
		}
	}

	/// <summary>
	/// Resets to N/A first, so any grade outside the three handled cases shows N/A in COLOR_NA.
	/// </summary>
	private void SetGrade(Grade grade, NDataGearShiftingStats gearStat)
	{
		gearStat.Color = COLOR_NA;
		gearStat.Grade = Localization.Get("labelNA");
		switch (grade)
		{
		case Grade.BAD:
			gearStat.Color = COLOR_BAD;
			gearStat.Grade = Localization.Get("labelOverRevStat");
			break;
		case Grade.GOOD:
			gearStat.Color = COLOR_GOOD;
			gearStat.Grade = Localization.Get("labelGood");
			break;
		case Grade.PERFECT:
			gearStat.Color = COLOR_PERFECT;
			gearStat.Grade = Localization.Get("labelPerfect");
			break;
		}
	}

	private void SetStats(SwitchData switchData, NDataGearShiftingStats gearStat)
	{
		// Rounds to two decimals before formatting: 3.456 becomes Mathf.Round(345.6) / 100 = 3.46.
		float time = Mathf.Round(switchData.Time * 100f) / 100f;
		gearStat.Time = time.ToLocalizedSec(2, noSec: true);
		float speed = Mathf.Round(switchData.Speed * 100f) / 100f;
		gearStat.Speed = speed.ToLocalizedSpeed(2, noSec: true);
		gearStat.RPM = switchData.Rpm.ToLocalizedRPM();
	}

	public void OnPhotofinishSharePressed()
	{
		if(photofinishScreenshot != null)
			facebookClient.ShareImage(photofinishScreenshot, () => { tickersManager.ShowMessage("labelFBSuccess"); } );
	}

	/// <summary>
	/// Does nothing while the profile is locked. If the short profile cannot be shown, the callback
	/// locks the profile and shows a ticker, so later taps are ignored.
	/// </summary>
	public void OnOpponentProfilePressed()
	{
		if (!contextResults.OpponentData.IsProfileLockedProperty.GetValue())
		{
			VMProfileShortPopup.TryToShowShortProfile(uiManager, opponentStatistics.PlayerId, 
				opponentStatistics.PlayerName, () =>
			{
				contextResults.OpponentData.IsProfileLockedProperty.SetValue(true);
				tickersManager.ShowMessage("labelTickerProfileHidden");
			});
		}
	}

	public void OnLikePressed()
	{
		// The handler unsubscribes itself first, so each subscription sends at most one like.
		contextResults.OnOpponentCarLike -= OnLikePressed;
		ExecuteLikeOpponentCar();
	}

	/// <summary>
	/// Success animates the button and shows the returned like count. Any error hides the like
	/// button instead.
	/// </summary>
	public void ExecuteLikeOpponentCar()
	{
		shortProfileManager.LikeOppponentCar(opponentStatistics.PlayerCar.Id, 
			opponentStatistics.PlayerId, (lc) =>
			{
				contextResults.OpponentData.AnimateLikeButton = true;
				contextResults.OpponentData.LikeCount = lc;
			}, exception =>
			{
				contextResults.OpponentData.AnimateLikeButton = false;
				contextResults.OpponentData.LikeButtonAvailable = false;
			});
	}

	public void OnHintsPressed()
	{
		if (contextResults.RaceDetails != null)
		{
			careerManager.RaceHintMessage(Settings.Profile.PlayerCars.CurrentCar, contextResults.RaceDetails);
		}
	}

	/// <summary>
	/// Prepare hides the interactive elements and sets the caption before capture. Finish restores
	/// them and shares the image.
	/// </summary>
	public void OnSharePressed()
	{
		screenshotRenderer.MakeResultShareScreenshot(uiManager.Camera, OnScreenshotPrepare, OnScreenshotFinish);
	}

	/// <summary>
	/// Captions are chosen in priority order: a rating-ladder win, then a new record, then any win,
	/// then a short or advanced result text depending on which view is active.
	/// </summary>
	void OnScreenshotPrepare()
	{
		contextResults.ShowHints = false;
		contextResults.CarClassTierSet = false;
		contextResults.OpponentData.IsProfileLocked = false;
		contextResults.OpponentData.LikeButtonAvailable = false;
		contextResults.PrepareScreenshot = true;
		if (contextResults.Winner && gameEvent.Type == EventType.RATING_LADDER)
		{
			// One is added to the rank from the end response before it is displayed.
			var newPlace = gameEvent.RaceEndResponse.NewRankAfterRace + 1;
			contextResults.ScreenshotText = "labelFBShareRatingladder".Localize(newPlace);
		}
		else if (contextResults.NewRecord)
		{
			var wholeText = "labelFBShareNewRecord".Localize();
			// The precondition is that the localized text contains "{1}". The text is split around
			// it, and the car class tier badge is shown between the two halves.
			var newRecordIndex = wholeText.IndexOf("{1}");
			contextResults.ScreenshotText = wholeText.Substring(0, newRecordIndex);
			contextResults.ScreenshotText2 = wholeText.Substring(newRecordIndex + "{1}".Length);
			contextResults.CarClassTier = new CarClassTier { CarClass = playerStatistics.PlayerCar.Class, Tier = playerStatistics.PlayerCar.Tier };
			contextResults.CarClassTierSet = true;
		}
		else if (contextResults.Winner)
		{
			contextResults.ScreenshotText = "labelFBShareWonRace".Localize(gameEvent.Name);
		}
		else
		{
			contextResults.ScreenshotText = contextResults.IsResults ?
				"labelFBShareShortResult".Localize(gameEvent.Name) : "labelFBShareAdvResult".Localize();
		}
	}

	/// <summary>
	/// Restores the like, profile and hint flags that OnScreenshotPrepare cleared, then shares the
	/// image.
	/// </summary>
	void OnScreenshotFinish(byte[] screenshot)
	{
		contextResults.PrepareScreenshot = false;
		SetLikeButtons();
		contextResults.ShowHints = !contextResults.Winner &&
			Settings.Profile.CareerStage > 0;
		facebookClient.ShareImage(screenshot, () => { tickersManager.ShowMessage("labelFBSuccess"); } );
	}

	/// <summary>
	/// Only from the results or stats views. The maintenance data is filled before StateString
	/// changes, so the opened sub-screen sees it.
	/// </summary>
	public void OnMaintenencePressed()
	{
		if (!contextResults.StateString.Equals("MainResults") &&
			!contextResults.StateString.Equals("RaceStats"))
			return;

		SetMaintenances();
		contextResults.StateString = "Maintenance";
	}

	/// <summary>
	/// Returns to whichever of results or stats was active when maintenance was opened.
	/// </summary>
	public void OnCloseMaintenencePressed()
	{
		if (contextResults.IsResults)
		{
			contextResults.StateString = "MainResults";
		}
		else if (contextResults.IsStats)
		{
			contextResults.StateString = "RaceStats";
		}
	}

	public void OnNextPressed()
	{
		uiManager.CloseAllViewsAndScreens();
		uiManager.LoadScene("Garage", false);
	}

	/// <summary>
	/// Only from the main results view. The stats data is filled before the state switch; test
	/// drives stop before the acceleration labels, which are chosen by unit system.
	/// </summary>
	public void OnStatsPressed()
	{
		if (!contextResults.StateString.Equals("MainResults"))
		{
			return;
		}

		SetPlayerData();
		SetOpponentData();
		ShowDistances();
		contextResults.StateString = "RaceStats";
		contextResults.IsResults = false;
		contextResults.IsStats = true;

		if (contextResults.TestDrive)
		{
			return;
		}
		contextResults.Label60Accel = Localization.Get(
			Options.IsMetric ? "carAccelerationTime-metric" : "carAccelerationTime");
		contextResults.Label100Accel = Localization.Get(
			Options.IsMetric ? "carAccelerationTime100-metric" : "carAccelerationTime100");
	}

	public void OnSimplePressed()
	{
		if (!contextResults.StateString.Equals("RaceStats"))
		{
			return;
		}
		contextResults.StateString = "MainResults";
		contextResults.IsResults = true;
		contextResults.IsStats = false;
	}

	/// <summary>
	/// Enters the exit chain with UPGRADE, so popups and awards are shown before leaving.
	/// </summary>
	public void OnUpgradesPressed()
	{
		CheckAndShowLeaguePromotionPopup(RaceAwardsScreenExitType.UPGRADE);
	}

	/// <summary>
	/// A won default career race with race details is processed by the career manager before the
	/// upgrades scene opens.
	/// </summary>
	private void OnUpgradesPressedCallback()
	{
		if (playerStatistics.Winner && contextResults.RaceDetails != null && gameEvent.Type == EventType.DEFAULT)
		{
			careerManager.ProcessRaceEnd(gameEvent, OpenUpgrades);
		}
		else
		{
			OpenUpgrades();
		}
	}

	private void OpenUpgrades()
	{
		uiManager.CloseAllViewsAndScreens();
		uiManager.LoadScene<VMUpgradeCategories>("Garage", false);
	}

	/// <summary>
	/// Used only as the debrief's market button action.
	/// </summary>
	private void OpenMarket()
	{
		uiManager.CloseAllViewsAndScreens();
		uiManager.Open<VMInventory>();
	}

	/// <summary>
	/// With a blown engine, CheckEngineBlown leaves the screen itself; otherwise the exit chain
	/// starts with MAP.
	/// </summary>
	public void OnRacePressed()
	{
		if (isRacePressed)
		{
			return;
		}
		isRacePressed = true;
		if (CheckEngineBlown()) return;

		CheckAndShowLeaguePromotionPopup(RaceAwardsScreenExitType.MAP);
	}

	/// <summary>
	/// Returns true when it has handled the exit. An underground event that is no longer STARTED
	/// first shows its results screen and loads the garage when that closes; other cases load the
	/// garage directly.
	/// </summary>
	private bool CheckEngineBlown()
	{
		if (contextResults.EngineBlown)
		{
			var ge = gameEvent;
			if (ge.Type == EventType.UNDERGROUND_CHALLENGE &&
				ge.State != EventState.STARTED)
			{
				var resultScreen = uiManager.Open<UndergroundResultsController>();
				resultScreen.Events.OnClosed.Add(() =>
				{
					uiManager.CloseAllViewsAndScreens();
					uiManager.LoadScene("Garage", false);
				});
				resultScreen.Init(ge.State == EventState.COMPLETED, ge.RaceEndResponse.Awards.Prize);
			}
			else
			{
				uiManager.CloseAllViewsAndScreens();
				uiManager.LoadScene("Garage", false);
			}
			return true;
		}

		return false;
	}

	/// <summary>
	/// Counts only wins on devices with mouse or touch, and only while the player has not rated. At
	/// the configured count the counter resets, and the popup shows only if at least one whole day
	/// has passed since the last show. The callback runs on hide or immediately. For example, with
	/// a count of 3, the third qualifying win resets the counter, and a last show 20 hours ago
	/// still skips the popup.
	/// </summary>
	public void ShowRateUsPopup(Action callback)
	{
		if (contextResults != null && contextResults.Winner &&
			systemTools.IsMouseOrTouchscreenPresent() && !Options.IsRatePressed)
		{
			Settings.Profile.RacesBeforeRateUs++;
			if (Settings.Profile.RacesBeforeRateUs >= Settings.Config.RatePopupPerRaceCount)
			{
				Settings.Profile.RacesBeforeRateUs = 0;
				var elapsedTimeSinceLastRateUsShow = DateTime.Now - Options.LastRateUsShowDT;
				if (elapsedTimeSinceLastRateUsShow.Days > 0)
				{
					var screen = uiManager.Open<VMRateUsPopup>();
					screen.Events.OnHidden.Add(callback);
					return;
				}
			}
		}
		callback();
	}

	/// <summary>
	/// Routes after the map exit by event type: default career races, underground challenges, car
	/// introductions, and everything else. If any needed state is already gone, it simply leaves to
	/// the map.
	/// </summary>
	private void OnRateUsPopupHiddenAfterRacePressed()
	{
		if (this.IsNull() || gameEvent == null || contextResults == null || playerStatistics == null)
		{
			GoToPreviousSceneOrMap();
			return;
		}

		if (contextResults.RaceDetails != null && gameEvent.Type == EventType.DEFAULT)
		{
			if (playerStatistics.Winner)
			{
				// The career race end is processed only after the map is shown, through the
				// callback.
				careerManager.ResetLossCounter();
				GoToPreviousSceneOrMap(() =>
				{
					careerManager.ProcessRaceEnd(gameEvent, null);
				});
			}
			else if (Settings.Profile.CareerStage == 0)
			{
				List<RaceDebriefPopupConfig> messages = new List<RaceDebriefPopupConfig>(6);
				if (contextResults.RaceDetails.StartQuality == Quality.BAD)
				{
					messages.Add(new RaceDebriefPopupConfig
					{
						Title = "labelTipTitle1".Localize(),
						Message = "BadLaunch-message".Localize(),
						ShowAdditionalButton = false,
						ShowGoodLaunch = true,
						ShowLaunchTexture = true,
						Priority = 2
					});
				}
				// The maximum is 3 for a perfect start plus 2 per gear, so with 4 gears it is 11.
				// Any result below the maximum, meaning any shift short of perfect, adds the
				// shifting tip.
				int totalMaxShiftEventCount = 3 + contextResults.RaceDetails.GearQuality.Count * 2;
				int shiftUserPoints = GetShiftUserPoints();
				if (shiftUserPoints < totalMaxShiftEventCount)
				{
					messages.Add(new RaceDebriefPopupConfig
					{
						Title = "labelTipTitle2".Localize(),
						Message = "ImpreciseShifting-message".Localize(),
						ShowAdditionalButton = false,
						ShowShiftTexture = true,
						Priority = 3
					});
				}
				// The upgrade tip needs the opponent's car rank to be higher by at least 50.
				if (contextResults.OpponentData.CarRank > contextResults.PlayerData.CarRank &&
					MathfUtils.Delta(contextResults.OpponentData.CarRank, contextResults.PlayerData.CarRank) >= 50
				   )
				{
					RaceDebriefPopupConfig carUpgradeDebriefConfig = new RaceDebriefPopupConfig
					{
						PlayerCarRank = contextResults.PlayerData.CarRank.ToString(),
						OpponentCarRank = contextResults.OpponentData.CarRank.ToString(),
						ShowAdditionalButton = true,
						ShowCarUpgradeTexture = true,
						Priority = 1,
						PlayerCarTexture = contextResults.PlayerData.PlayerCarThumbnail,
						OpponentCarTexture = contextResults.OpponentData.PlayerCarThumbnail,
						OpponentComplexity = GameEventOpponentModel.GetComplexity(contextResults.OpponentData.CarRank, contextResults.PlayerData.CarRank)
					};
					// When IsAllWhiteUpgradesInstalled returns true, the tip points to buying in
					// the market. Otherwise IsAnyUpgradeToInstall picks between the upgrade tip
					// and the earn-money tip.
					bool isAnyUpgradeToInstall = inventoryManager.IsAllWhiteUpgradesInstalled(playerStatistics.PlayerCar);
					if (isAnyUpgradeToInstall)
					{
						carUpgradeDebriefConfig.Title = "labelTipTitle5".Localize();
						carUpgradeDebriefConfig.Message = "labelTipText5".Localize();
						carUpgradeDebriefConfig.AdditionalBtnLabel = "buttonLabelBuy".Localize();
						carUpgradeDebriefConfig.OnAdditionalButtonPressed = OpenMarket;
					}
					else
					{
						bool hasMapMoney = inventoryManager.IsAnyUpgradeToInstall(playerStatistics.PlayerCar);
						carUpgradeDebriefConfig.Title = hasMapMoney ? "labelTipTitle3".Localize() : "labelTipTitle4".Localize();
						carUpgradeDebriefConfig.Message = hasMapMoney ? "UpgradeRequiredEnoughFunds-message".Localize() : "labelTipText4".Localize();
						carUpgradeDebriefConfig.AdditionalBtnLabel = hasMapMoney ? "buttonLabelUpgrade".Localize() : "labelEarn".Localize();
						carUpgradeDebriefConfig.OnAdditionalButtonPressed = hasMapMoney ? OpenUpgrades : 
							new Action(() => GoToPreviousSceneOrMap(() => Settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.REAL_TIME_SIMPLE));
					}
					messages.Add(carUpgradeDebriefConfig);
				}

				if (messages.Count > 0)
				{
					RaceDebriefPopupConfig config = messages.OrderBy((s) => s.Priority).FirstOrDefault();
					config.OnPrimaryButtonPressed = () => GoToPreviousSceneOrMap();
					config.PrimaryBtnLabel = "buttonLabelOk".Localize();
					uiManager.Open<VMAfterRaceDebriefPopup>().Init(config);
				}
				else
				{
					GoToPreviousSceneOrMap();
				}
			}
			else
			{
				GoToPreviousSceneOrMap();
			}
		}
		else if (gameEvent.Type == EventType.UNDERGROUND_CHALLENGE)
		{
			// A STARTED underground event resets its prepare state and requests a new prepare only
			// if the stored one is invalid. Both failure callbacks leave to the map.
			if (gameEvent.State == EventState.STARTED)
			{
				gameEvent.CheckAndResetPrepare();
				if (!gameEvent.IsRacePrepareResponseValid())
				{
					gameEventManager.PrepareRace(gameEvent, OpenUndegroundReadyRoom, () => GoToPreviousSceneOrMap(), () => GoToPreviousSceneOrMap());
				}
				else
				{
					OpenUndegroundReadyRoom();
				}
			}
			else
			{
				// A finished underground event needs its prize data to show results; without it,
				// the player goes straight to the map.
				if (gameEvent == null || gameEvent.RaceEndResponse == null ||
					gameEvent.RaceEndResponse.Awards == null || gameEvent.RaceEndResponse.Awards.Prize == null)
				{
					GoToPreviousSceneOrMap();
					return;
				}
				var resultScreen = uiManager.Open<UndergroundResultsController>();
				resultScreen.Init(gameEvent.State == EventState.COMPLETED, gameEvent.RaceEndResponse.Awards.Prize);
				resultScreen.Events.OnClosed.Add(() =>
				{
					GoToPreviousSceneOrMap();
				});
			}
		}
		else if (gameEvent.Type == EventType.CAR_INTRODUCTION)
		{
			// The event counts as expired when its next activation time is before the current
			// server time, compared as unix timestamps.
			var isExpired = gameEvent.NextActivationTime.HasValue && gameEvent.NextActivationTime.Value.ToUnixTimestamp() < Settings.CurrentServerTime.ToUnixTimestamp();
			if (gameEvent.State == EventState.STARTED && !isExpired)
			{
				// Top car info is kept open here, unlike in GoToPreviousSceneOrMap, while the map
				// panel and roadmap are shown.
				CloseViews(true);
				VMMapPanel.OpenMapPanelOnly();
				gameEvent.CheckAndResetPrepare();
				if (!gameEvent.IsRacePrepareResponseValid())
				{
					gameEventManager.PrepareRace(gameEvent, OpenCarIntroroadmap, () => GoToPreviousSceneOrMap(), () => GoToPreviousSceneOrMap());
				}
				else
				{
					OpenCarIntroroadmap();
				}
			}
			else
			{
				GoToPreviousSceneOrMap();
			}
		}
		else
		{
			GoToPreviousSceneOrMap();
		}
	}

	private void OpenUndegroundReadyRoom()
	{
		CloseViews(true);
		VMMapPanel.OpenMapPanelOnly();
		uiManager.Open<VMUndergroundReadyRoom>().playerStats = playerStatistics;
	}

	private void OpenCarIntroroadmap()
	{
		uiManager.Open<CarIntroRoadmapController>().Init();
	}

	/// <summary>
	/// Scores the launch as 3 for PERFECT and 1 for GOOD, then adds 2 for each PERFECT gear and 1
	/// for each GOOD gear. For example, a GOOD start with gears PERFECT, GOOD, BAD gives 1 + 2 + 1
	/// = 4, against a maximum of 9.
	/// </summary>
	int GetShiftUserPoints()
	{
		int result = 0;
		if (contextResults.RaceDetails.StartQuality == Quality.PERFECT)
		{
			result = 3;
		}
		else if (contextResults.RaceDetails.StartQuality == Quality.GOOD)
		{
			result = 1;
		}
		foreach (var quality in contextResults.RaceDetails.GearQuality)
		{
			if (quality == Quality.GOOD)
			{
				result++;
			}
			else if (quality == Quality.PERFECT)
			{
				result += 2;
			}
		}
		return result;
	}

	/// <summary>
	/// Closes everything but the message ticker, then shows the loading screen. It returns to the
	/// shop scene when the shop test-drive scene is current, and to the map otherwise, passing the
	/// callback through.
	/// </summary>
	private void GoToPreviousSceneOrMap(Action onMapOrSceneShown = null)
	{
		CloseViews();
		uiManager.OpenLoadingCars(() =>
		{
			if (RaceShopTestDrive.IsRaceShopTestDriveScene())
			{
				uiManager.LoadScene<ShopMainController>("Shop", false, onMapOrSceneShown);
			}
			else
			{
				uiManager.Open<MapMainScreenController>(onMapOrSceneShown);
			}
		});
	}

	/// <summary>
	/// The message ticker always survives, and top car info also survives when asked.
	/// </summary>
	private void CloseViews(bool dontCloseTopCarInfo = false)
	{
		var ticker = uiManager.GetScreen<MessageTickerController>();
		VMTopCarInfo topCarInfo = uiManager.GetScreen<VMTopCarInfo>();
        if (dontCloseTopCarInfo)
		{
			uiManager.CloseAllViewsAndScreens(ticker, topCarInfo);
		}
		else
		{
            uiManager.CloseAllViewsAndScreens(ticker);
        }
	}

	/// <summary>
	/// A running real-time race is fully cleaned before the normal race-button exit runs.
	/// </summary>
	public void OnRTMMap()
	{
		RaceRealTime race = UnityEngine.Object.FindObjectOfType<RaceRealTime>();
		if (race != null)
		{
			race.FullClean(OnRacePressed);
		}
		else
		{
			OnRacePressed();
		}
	}

	public void OnRTMRaceAgain()
	{
		if (isRacePressed)
		{
			return;
		}
		isRacePressed = true;

		if (CheckEngineBlown()) return;
		CheckAndShowLeaguePromotionPopup(RaceAwardsScreenExitType.RTM_RESTART);
	}

	public void OnGarageWhenEngineBlown()
	{
		RaceRealTime race = UnityEngine.Object.FindObjectOfType<RaceRealTime>();
		if (race != null)
		{
			race.FullClean(OnRacePressed);
		}
		else
		{
			OnRacePressed();
		}
	}

	/// <summary>
	/// Only the four listed race distances get markers; any other distance leaves them unchanged.
	/// </summary>
	private void ShowDistances()
	{
		Distance distance = contextResults.TestDrive ? RaceDriver.RacerStatistics.RaceDistance : playerStatistics.RaceDistance;
		switch (distance)
		{
		case Distance.DISTANCE_1:
			Set1MileDistances(distance.Meters());
			break;
		case Distance.DISTANCE_1_2:
			Set12MileDistances(distance.Meters());
			break;
		case Distance.DISTANCE_1_4:
			Set14MileDistances(distance.Meters());
			break;
		case Distance.DISTANCE_1_8:
			Set18MileDistances(distance.Meters());
			break;
		}
	}

	/// <summary>
	/// Each marker sits at LINE_LENGTH times its share of the race. For example, in a hypothetical
	/// 400 m race a 100 m marker gives x = 1522 * 0.25 = 380.5, and the race's own distance lands
	/// at 1522.
	/// </summary>
	private void Set1MileDistances(float dist)
	{
		Show60FT(dist);

		float xPos = LINE_LENGTH * (Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
		contextResults.Distance14VisibilityProperty.SetValue(true);

		xPos = LINE_LENGTH * (Distance.DISTANCE_1_4.Meters() / dist);
		contextResults.Distance14PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
		contextResults.Distance12VisibilityProperty.SetValue(true);

		xPos = LINE_LENGTH * (Distance.DISTANCE_1_2.Meters() / dist);
		contextResults.Distance12PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
		contextResults.Distance1VisibilityProperty.SetValue(true);

		xPos = LINE_LENGTH * (Distance.DISTANCE_1.Meters() / dist);
		contextResults.Distance1PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
	}

	private void Set12MileDistances(float dist)
	{
		Show60FT(dist);

		contextResults.Distance330VisibilityProperty.SetValue(true);
		float xPos = LINE_LENGTH * (Distance.DISTANCE_330FT.Meters() / dist);
		contextResults.Distance330PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		xPos = LINE_LENGTH * (Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance1000VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_1000FT.Meters() / dist);
		contextResults.Distance1000PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance14VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_1_4.Meters() / dist);
		contextResults.Distance14PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance12VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_1_2.Meters() / dist);
		contextResults.Distance12PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
	}

	private void Set14MileDistances(float dist)
	{
		Show60FT(dist);

		contextResults.Distance165VisibilityProperty.SetValue(true);
		float xPos = LINE_LENGTH * (Distance.DISTANCE_165FT.Meters() / dist);
		contextResults.Distance165PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance330VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_330FT.Meters() / dist);
		contextResults.Distance330PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		xPos = LINE_LENGTH * (Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance1000VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_1000FT.Meters() / dist);
		contextResults.Distance1000PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance14VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_1_4.Meters() / dist);
		contextResults.Distance14PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
	}

	private void Set18MileDistances(float dist)
	{
		Show60FT(dist);

		contextResults.Distance165VisibilityProperty.SetValue(true);
		float xPos = LINE_LENGTH * (Distance.DISTANCE_165FT.Meters() / dist);
		contextResults.Distance165PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		contextResults.Distance330VisibilityProperty.SetValue(true);
		xPos = LINE_LENGTH * (Distance.DISTANCE_330FT.Meters() / dist);
		contextResults.Distance330PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));

		xPos = LINE_LENGTH * (Distance.DISTANCE_1_8.Meters() / dist);
		contextResults.Distance18PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
	}

	/// <summary>
	/// The 60 ft marker is skipped when the race is shorter than it, which keeps its x within
	/// LINE_LENGTH.
	/// </summary>
	private void Show60FT(float dist)
	{
		var dist60 = Distance.DISTANCE_60FT.Meters();
		if (dist < dist60)
		{
			return;
		}
		contextResults.Distance60VisibilityProperty.SetValue(true);
		float xPos = LINE_LENGTH * (dist60 / dist);
		contextResults.Distance60PositionProperty.SetValue(new Vector3(xPos, DISTANCES_YPOS, 0));
	}
}
