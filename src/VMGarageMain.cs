/*
 * Main garage hub: shows the current car on the garage podium and routes to the car list,
 * upgrades, customization, market, map, profile and pause screens. OnStart sets up the top car bar
 * and works out the upgrade tutorial state, which hides the car switch arrows and shows a tint. It
 * also sets up the unlock tooltips, then locks input and loads the current car. Car switches,
 * start and repair all share one chain: LoadCurrentCar fades the indicator in, the environment
 * shows the car, the indicator fades out and OnCarLoaded runs. ReleaseLoading then restores arrows
 * and input after a delay. InputLocked guards switching against overlapping loads, and needRepair
 * gates upgrade and customization while the engine is blown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EVTELIX;
using Debug = UnityEngine.Debug;
using Profile = EVTELIX.Profile;
using NDataProfileShort = NDataProfileShortContext;
using VMProfileShort = ProfileShortController;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class VMGarageMain : VMHistoryAware, IControlMessageReceiver, IControlPauseReceiver, IControlProfileReceiver
{
	[Inject]
	private CrewManager crewManager;

	[Inject]
	private MechanicManager mechanicManager;
	
	[Inject]
	private EnvironmentManager environmentManager;
	
	[Inject]
	private ShortProfileManager shortProfileManager;

	[Inject]
	private InAppPurchaseManager inAppPurchaseManager;
	
	[Inject]
	private MarketManager inventoryManager;

	[Inject]
	private SystemTools systemTools;

	[Inject]
	private NotificationManager notificationManager;
	
	[Inject]
	private OfferManager offerManager;
	
	[Inject]
	private GameEventManager gameEventManager;
	
	[Inject]
	private TickersManager tickersManager;
	
	[SerializeField]
	private LoadingIndicatorFade loadingIndicator;
	
	[SerializeField]
	private MusicController musicControllerPrefab;
	
	[SerializeField]
	private GameObject tutorialTint;
	
	[SerializeField]
	private GameObject newUpgradesTooltip;
	
	[SerializeField]
	private GameObject newUpgradesIcon;
	
	[SerializeField]
	private GameObject leftCarSwitchArrow;
	
	[SerializeField]
	private GameObject rightCarSwitchArrow;
	
	[SerializeField]
	private GameObject buttonUpgrade;
	
	[SerializeField]
	private GameObject buttonRepair;
	
	[SerializeField]
	private UIWidget customizationButtonWidget;
	
	[SerializeField]
	private UILabel repairCostLabel;

	private AbstractGarageEnvironment environment;
	
	/// <summary>
	/// Static, so they survive between garage instances; OnCarLoaded compares against them to
	/// detect a new profile or car.
	/// </summary>
	private static long lastShownPlayerCarId;
	private static long lastShownProfileId = 0;
	/// <summary>
	/// Set only in OnStart; while true, EnableArrows keeps the switch arrows off.
	/// </summary>
	private bool tutorialActive;
	/// <summary>
	/// Refreshed from EngineBlown in each LoadCurrentCar; it blocks Customization and Upgrade and
	/// swaps the Upgrade button for Repair.
	/// </summary>
	private bool needRepair;

	protected override void OnStart()
	{
		Profile profile = Settings.Profile;

		NDataTopCarInfo.SetButtonsGarage();
		VMTopCarInfo.Open();
		
		// False when there is no current car or it has no active upgrades.
		bool hasUpgrades = profile.PlayerCars.CurrentCar != null && profile.PlayerCars.CurrentCar.ActiveUpgrades != null && !profile.PlayerCars.CurrentCar.ActiveUpgrades.IsEmpty();
		
		// The tutorial runs only before it is completed, once the engine upgrade is unlocked, and
		// while the car has no upgrades.
		this.tutorialActive = (!profile.UpgradesTutorialCompleted && profile.Locks.IsUnlocked(UnlockableContent.UPGRADE_ENGINE) && !hasUpgrades);
		
		// Called after tutorialActive is set, because EnableArrows reads it.
		this.EnableArrows(profile.PlayerCars.Count > 1);
		// Adds the engine unlock once, which makes hasUnlocks true below and shows the
		// new-upgrades tooltip and icon.
		if (tutorialActive && !profile.UpgradesUnlocks.Contains(UnlockableContent.UPGRADE_ENGINE))
		{
			profile.UpgradesUnlocks.Add(UnlockableContent.UPGRADE_ENGINE);
		}
		tutorialTint.SetActive(tutorialActive);
		
		bool hasUnlocks = profile.UpgradesUnlocks.Count > 0;
		
		this.newUpgradesTooltip.SetActive(hasUnlocks);
		this.newUpgradesIcon.SetActive(hasUnlocks);
		
		// The customization tooltip is considered only after the tutorial and with no pending
		// upgrade unlocks. CustomizationTooltipShown limits it to once per profile.
		if (profile.UpgradesTutorialCompleted && !hasUnlocks)
		{
			bool hasCustomizationUnlock = 
				profile.Locks.IsUnlocked(UnlockableContent.CUSTOMIZATION_CUSTOM_PAINT_OBSOLETE) ||
				profile.Locks.IsUnlocked(UnlockableContent.CUSTOMIZATION_DECALS_OBSOLETE) ||
				profile.Locks.IsUnlocked(UnlockableContent.CUSTOMIZATION_RIMS_OBSOLETE) ||
				profile.Locks.IsUnlocked(UnlockableContent.CUSTOMIZATION_TINT_OBSOLETE);
			if (hasCustomizationUnlock && !profile.CustomizationTooltipShown)
			{
				TooltipSubcontroller.ShowTooltip(
						this.customizationButtonWidget, 
						TooltipSubcontroller.TooltipSide.ResizableOneLine, 
						"labelCustomUnlockTooltip".Localize(), 10, null, 
						-1, 300);
				profile.CustomizationTooltipShown = true;
			}
		}

		MacrosUsageDetecter.Create();
		this.environment = this.environmentManager.GetAbstractGarageEnvironment();
		InputLocked = true;
		// OnCarLoaded runs through the fade callbacks once the car is shown, without the loading
		// indicator.
		LoadCurrentCar(OnCarLoaded, false);
		ResetCarView();
		uiManager.TryCloseScreen<VMStorageBackground>();
		environment.disabledSilentSync = false;
		this.inAppPurchaseManager.ProcessUnfinishedTransactions();
	}
	
	
	public override void OnLayerShown()
	{
		if (this.IsInvalid())
		{
			return;
		}

		this.WindowHistory.Push(this.GetType());

		NDataTopCarInfo.SetButtonsGarage();
	}

	public void OnControlPauseReceived()
	{
		CloseScreen(() => uiManager.Open<VMPauseScreen>());
	}

	public void OnControlProfileReceived()
	{
		this.shortProfileManager.GetShortProfile(Settings.Profile.Id, 
			(profileId, shortProfile, isHidden, team) =>
			{
				NDataProfileShort.GetOrAdd().Init(profileId, shortProfile, isHidden, team);
				this.CloseScreen(() => this.uiManager.Open<VMProfileShort>().Init(profileId, shortProfile, isHidden, team));
			});
	}

	protected override void OnShow()
	{
		InitMusic();
		
		// The work-complete popup is passed as the offer's callback; when the offer call returns
		// false, the popup is shown right away instead.
		if (!this.offerManager.ShowCustomOfferPopup(() => this.mechanicManager.ShowWorkCompletePopup()))
			this.mechanicManager.ShowWorkCompletePopup();
		
		// The new-rims ticker is shown once, then its flag is set.
		if (Settings.Profile.TECRimsUnlocked && !Settings.Profile.TECRimsUnlockTickerShown)
		{
			this.tickersManager.ShowMessage("labelNewRimsTiker");
			
			Settings.Profile.TECRimsUnlockTickerShown = true;
		}
	}

	private void InitMusic()
	{
		// A new music controller is instantiated on every show.
		MusicController music = (MusicController)Instantiate(musicControllerPrefab);
		if (music != null)
			music.Init();
	}

	/// <summary>
	/// Both the on-screen and hardware back go to the pause screen.
	/// </summary>
	public override void OnBackPressed()
	{
		OnControlPauseReceived();
	}

	protected override void OnHardwareBackPressed()
	{
		OnControlPauseReceived();
	}
	
	public void CarsList()
	{
		CloseScreen(() => uiManager.Open<VMCarsList>());
	}
	
	public void Customization()
	{
		// A blown engine blocks customization with an alert until repaired.
		if (needRepair)
		{
			uiManager.Alert("errorEngineBlownUpgrade");
		}
		else
		{
			// The customization scene is loaded behind the loading-cars screen.
			uiManager.OpenLoadingCars(() =>
			{
				CloseScreen(null);
				uiManager.LoadScene("Customization", false);
			});
		}
	}
	
	public void Upgrade()
	{
		if (needRepair)
		{
			uiManager.Alert("errorEngineBlownUpgrade");
		}
		else
		{
			CloseScreen(() => uiManager.Open<VMUpgradeCategories>());
		}
	}
	
	public void Market()
	{
		 CloseScreen(() => uiManager.Open<VMNewStorage>());
	}
	
	public void Profile()
	{
		this.shortProfileManager.GetShortProfile(Settings.Profile.Id, 
			(profileId, shortProfile, isHidden, team) =>
			{
				NDataProfileShort.GetOrAdd().Init(profileId, shortProfile, isHidden, team);
				this.CloseScreen(() => this.uiManager.Open<VMProfileShort>().Init(profileId, shortProfile, isHidden, team));
			});
	}
	
	public void Map()
	{
		// The map is opened behind the loading-cars screen after this view closes.
		uiManager.OpenLoadingCars(() =>
		{
			CloseScreen(null);
			uiManager.Open<MapMainScreenController>();
		});
	}
	
	public void PreviewCar()
	{
		CarPreviewController carPreviewController = uiManager.Open<CarPreviewController>();
		// Closing the preview calls ResetCarView, which unlocks input and returns the camera to
		// its initial view.
		carPreviewController.Events.OnHidden.Add(ResetCarView);
	}
	
	public void SwitchLeft()
	{
		// Ignored while a load holds the lock or with a single car; ReleaseLoading clears the lock
		// after OnCarLoaded.
		if (InputLocked || Settings.Profile.PlayerCars.Count <= 1)
		{
			return;
		}
		this.InputLocked = true;
		Settings.Profile.PlayerCars.SelectPreviousCar();
		gameEventManager.IsEventsShouldRefresh = true;
		LoadCurrentCar(OnCarLoaded, true);
		inventoryManager.FilterMarketBlueprints.Clear();
		inventoryManager.FilterMarketImprovers.Clear();
		inventoryManager.FilterStorageBlueprints.Clear();
		inventoryManager.FilterStorageImprovers.Clear();
	}
	
	public void SwitchRight()
	{
		if (InputLocked || Settings.Profile.PlayerCars.Count <= 1)
		{
			return;
		}
		InputLocked = true;
		Settings.Profile.PlayerCars.SelectNextCar();
		gameEventManager.IsEventsShouldRefresh = true;
		LoadCurrentCar(OnCarLoaded, true);
		inventoryManager.FilterMarketBlueprints.Clear();
		inventoryManager.FilterMarketImprovers.Clear();
		inventoryManager.FilterStorageBlueprints.Clear();
		inventoryManager.FilterStorageImprovers.Clear();
	}
	
	public void Repair()
	{
		// Lock released by ResetCarView or ReleaseLoading, or by the not-enough-funds dialog's cancel.
		InputLocked = true;
		// The price amount is the current car's engine repair cost from its server record.
		RepairEngine(new Price(){Amount = Settings.Profile.PlayerCars.CurrentCar.ThriftPlayerCar.EngineBlownRepairCost});
	}

	private void EnableArrows(bool enable)
	{
		// The tutorial always keeps the arrows hidden.
		if (enable && tutorialActive) enable = false;
		leftCarSwitchArrow.SetActive(enable);
		rightCarSwitchArrow.SetActive(enable);
	}
	
	private void LoadCurrentCar(Action callback, bool showIndicator)
	{
		// Without the environment manager or settings nothing loads and the arrows keep their
		// state.
		if (environmentManager == null || Settings == null)
		{
			return;
		}
		// The arrows stay hidden until ReleaseLoading.
		EnableArrows(false);
		GarageEnvironment garageEnvironment = environmentManager.GetEnvironment<GarageEnvironment>();
		if (garageEnvironment != null)
		{
			garageEnvironment.Show();
		}

		uiManager.TryCloseScreen<CarLikesSmallTickerController>();

		PlayerCar playerCar = Settings.Profile.PlayerCars.CurrentCar;


		// Repair state and cost are read before the load, so the buttons match the car being
		// shown.
		needRepair = playerCar.EngineBlown;
		buttonUpgrade.SetActive(!needRepair);
		buttonRepair.SetActive(needRepair);
		repairCostLabel.text = playerCar.ThriftPlayerCar.EngineBlownRepairCost.ToString();

		// The callback runs only after the indicator has faded out again.
		loadingIndicator.Fade(showIndicator, true,
		                                () => environmentManager.ShowPlayerCar(playerCar, () => 
		                                                                       loadingIndicator.Fade(showIndicator, false, callback, null)),
		                                playerCar.StockCar);
	}
	
	private IEnumerator ReleaseLoading()
	{
		// After a car loads, arrows and input come back 0.7 seconds later.
		yield return new WaitForSeconds(0.7f);
		
		EnableArrows(Settings.Profile.PlayerCars.Count > 1);
		InputLocked = false;
	}
	
	private void OnCarLoaded()
	{
		PlayerCar playerCar = Settings.Profile.PlayerCars.CurrentCar;
		// The top bar the hub opens names the car on the podium.
		N2ORootContext.GetContext<NDataTopCarInfo>().SetCar(playerCar);
		if (Settings.Profile.Id != lastShownProfileId || playerCar.Id != lastShownPlayerCarId)
		{
			lastShownProfileId = Settings.Profile.Id;
			lastShownPlayerCarId = playerCar.Id;
			// Events are cleared only when the profile or car differs from the last one shown.
			// Reopening the garage with the same car on the same profile keeps them.
			Settings.Profile.PlayerCars.HardCleanAllEvents();
		}
		StartCoroutine(ReleaseLoading());
		// The likes ticker that LoadCurrentCar closed is reconsidered once loading closes.
		uiManager.CloseLoading(OnLoadingClosedAfterCarLoaded);
		if (Debug.isDebugBuild)
			Debug.Log("GarageMain.OnCarLoaded: " + playerCar.ModelName + ", Id<" + playerCar.Id + ">, StockId<" + playerCar.StockCar.Id + ">");
	}

	private void OnLoadingClosedAfterCarLoaded()
	{
		int likes = Settings.Profile.GetLikes(Settings.Profile.PlayerCars.CurrentCar);
		if (likes > 0)
			this.tickersManager.ShowCarLikesSmall(likes, null);
	}
	
	private void RepairEngine(Price price)
	{
		if (price.IsEnoughFunds(Settings.Profile))
		{
			// With enough funds the repair starts at once, without a dialog.
			DoRepair(price);
		}
		else
		{
			// Works on a clone, its missing cash turned into gold: the not-enough-funds window shows
			// the part turned, and its OK repairs for the clone.
			Price subtractedPrice = price.Clone();
			Price priceToFund = subtractedPrice.SubtractMissingToPremiumIfRequired(this.Settings, this.Settings.Profile, this.Settings.Profile.PlayerCars.CurrentCar.StockCar);
			uiManager.Open<VMNotEnoughFunds>().InitNotEnoughFundsContext(priceToFund, subtractedPrice, () => DoRepair(subtractedPrice), () => InputLocked = false);
		}
	}
	
	private void DoRepair(Price price)
	{
		crewManager.RepairEngine(Settings.Profile, Settings.Profile.PlayerCars.CurrentCar, price, () =>
		                         {
			// Reloading the car recomputes needRepair and the Upgrade and Repair buttons after the
			// repair.
			LoadCurrentCar(OnCarLoaded, false);
			ShowRepairedTicker();
		});
	}
	
	private void ShowRepairedTicker()
	{
		this.tickersManager.ShowMessage("labelRepairTicker");
	}

	private void ResetCarView()
	{
		// Unlocks input and puts the car view controller back to its initial state.
		InputLocked = false;
		this.environment.viewCarController.enabled = true;
		this.environment.viewCarController.SetInitial();
	}
}
