/*
 * Drives the car shop screen. On context init it builds a filtered, price-sorted list of shop
 * cars, selects a car in it, and loads each newly selected car into the 3D environment. Buying
 * passes purchasability, lock, funds and career-class checks, then a rename dialog and the
 * purchase call, and ends in the Garage, optionally after sharing a screenshot. The
 * buyingInProcess flag is set when a purchase starts and cleared on each cancel, failure or finish
 * path seen here, so repeated buy taps are ignored meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VMScreenshotRoot = ScreenshotRoot;
using UnityEngine;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EVTELIX.Network.Thrift.Model;

public class VMShopMain: VMHistoryAware
{
	[Inject]
	private EnvironmentManager environmentManager;
	[Inject]
	private PurchaseManager purchaseManager;
	[Inject]
	private GameEventManager gameEventManager;
	[Inject]
	private Analytics Analytics;
	[Inject]
	private ScreenshotRenderer screenshotRenderer;
	[Inject]
	private ErrorHandler errorHandler;
	[Inject]
	private FacebookClient facebookClient;

	[SerializeField]
	private VMScreenshotRoot screenshotRootPrefab;

	[SerializeField]
	private Vector2 cameraFovCenter = new Vector2(0.325f, 0.58f);

	[SerializeField]
	private float fov = 0.89f;

	[SerializeField]
	private float cameraDistance = 10f;

	[SerializeField]
	private float cameraPolarAngle = 10f;

	// This is the car that is currently displayed on screen.
	private Car CurrentCarInEnvironment {
		get {
			return environmentManager.GetEnvironment<ShopEnvironment>().CurrentStockCar;
		}
	}

	new private VMScreenshotRoot screenshotRoot;

	/// <summary>
	/// Static, so it outlives a shop instance; it is set when a filter changes or a car is
	/// selected, passed to ShowStockCar, and cleared only by ResetView.
	/// </summary>
	private static bool showIndicator = false;

	/// <summary>
	/// True while a car is being shown in the environment; LoadCar ignores calls until UnlockUI
	/// clears it.
	/// </summary>
	private bool loading;
	private bool buyingInProcess;

	private VMShopMainContext context;

	/// <summary>
	/// Resolved from the injector on each access rather than cached.
	/// </summary>
	private static ShopFilter shopFilter { get { return DependencyInjector.Resolve<ShopFilter>(); } }

	#region Filters

	public static int? BrandFilter 
	{
		get {
			return shopFilter.brandFilter;
		}
		set {
			shopFilter.SetBrandFilter(value);
			showIndicator = true;
		}
	}

	public static CarClassTierKey[] ClassTierFilter
	{
		get {
			return shopFilter.classTierFilter;
		}
		set {
			shopFilter.SetClassTierFilter(value);
			showIndicator = true;
		}
	}

	public static void ResetView()
	{
		shopFilter.Reset();
		showIndicator = false;
	}

	#endregion

	protected override void OnStartEvent()
	{
		ResetCarView();
	}

	protected override void OnContextInitEvent()
	{		
		context = new VMShopMainContext();
		RootContext.SetContext(context);

		context.CarsList.OnSelectionChange += OnCarSelected;

		// Set up back button and filter buttons.
		NDataTopCarInfo topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		topCarInfo.QuickInfoActivate = false;
		topCarInfo.SetButtonsShop(this);

		// Flags a non-empty filter when either a brand or a class/tier filter is set.
		if (BrandFilter.HasValue || ClassTierFilter != null)
		{
			topCarInfo.MarketFilterIsNotEmpty = true;
		}

		InitCarsList();
		
		// Current car has to be initialized after cars list is created.
		InitCurrentCar();
	}

	public override void OnLayerShown() 
	{
		NDataTopCarInfo topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		topCarInfo.QuickInfoActivate = false;
		topCarInfo.SetButtonsShop(this);
	}

	private void InitCarsList()
	{
		// Must run before FilterCars, because it may write the class/tier filter that FilterCars
		// then reads.
		FilterByCurrentCarClassIfNeeded();
		var filteredCars = FilterCars();
		context.SetCarsList(filteredCars);
	}

	protected override void OnInitEvent()
	{
		UIRootManager.OpenView<VMTopCarInfo>();
		environmentManager.GetEnvironment<ShopEnvironment>().viewCarController.enabled = true;
	}

	private void InitCurrentCar()
	{
		// User have cars in stock from garage environment.
		var car = CurrentCarInEnvironment;
		
		// Car can be null at first open from garage.
		// SelectedCar can be null if options for car filter is too narrow.
		// In second case try to find first from whole list of cars.
		var curCar = car;
		// Falls back when there is no environment car or the filtered list doesn't contain it; if
		// no listed car is downloaded either, curCar stays as car, possibly null.
		if (car == null || context.CarsList.Items.All(it => it.StockCar != car))
		{
			var anyDownloadedCar = context.CarsList.Items.FirstOrDefault(it => !it.Parameters.NotDownloaded);
			if (anyDownloadedCar != null)
				curCar = anyDownloadedCar.StockCar;	
		}
		context.SetCurrent(curCar);
	}

	protected override void OnBackEvent()
	{
		var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		// Back does nothing while the top panel reports its back button as disabled.
		if (topCarInfo.IsButtonBackDisabledProperty.GetValue()) return;

        // Returns to the Garage, handing over the history caller when one was recorded.
        var caller = PopFromHistory();
        if (caller != null)
        {
            View.CloseAndChangeScene("Garage", caller);
        }
        else
        {
            View.CloseAndChangeScene("Garage");
        };
	}

	protected override void OnClosedEvent()
	{
		RestoreUserCar();
	}

	// Restore set car to player current car in plate.
	private void RestoreUserCar()
	{
		var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		topCarInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
		
		// Should call to set buttons for Garage too because OnLayerShow is not called at VMGarageMain.
		topCarInfo.SetButtonsGarage(this);
	}

	protected override void OnCarsFilterEvent()
	{
		View.CloseAndOpenAnotherView<VMFilterScreen>();
	}

	public void BuyCar()
	{
		if (buyingInProcess)
			return;
		
		OnBuyCar();
	}

	public void BuyCarForPremium()
	{
		if (buyingInProcess)
			return;
		
		OnBuyCar(true);
	}	

	public void PreviewCar()
	{
		// Reset environment
		var environment = environmentManager.GetEnvironment<ShopEnvironment> ();
		// Centers the camera for the preview; ResetCarView restores the shop camera when the
		// preview view's callback runs.
		environment.ChangeFovCenter(new Vector2(0.5f, 0.5f), fov);

		UIRootManager.OpenView<VMCarPreview>(null, null, vm => {
			ResetCarView();
		});
	}		

	private void ResetCarView()
	{
		var environment = environmentManager.GetEnvironment<ShopEnvironment> ();
		// Only a ShopViewController has an initial pose to restore; any controller is still
		// enabled and the camera parameters reset.
		var svc = environment.viewCarController as ShopViewController;
		if (svc != null)
		{
			svc.SetInitial();
		}
		environment.viewCarController.enabled = true;
		environment.ChangeCameraParams (cameraFovCenter, fov, cameraPolarAngle, cameraDistance);
	}

	private void OnCarSelected()
	{		
		// A cleared selection loads nothing.
		if (context.CarsList.SelectedItem == null)
		{
			return;
		}
		var selectedCar = context.CarsList.SelectedItem.StockCar;
		NDataTopCarInfo topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		topCarInfo.SetCar (selectedCar);
		context.SetCar(selectedCar);
		showIndicator = true;
		LoadCar();
	}

	/// <summary> Возвращает true, если необходимо для выбранного события присутствовать машине,
	/// имеющей ключ класса и тиера как в событии.</summary>
	/// <param name="careerEvent"> Career событие.</param>
	private bool ShouldFilterByCurrentCarClass(GameEvent careerEvent)
	{
		// Если мы играем в событие при условии наличия машины определённого класса и тиера.
		if (careerEvent != null && careerEvent.CarClassTierRestrictions != null)
		{
			// Хотя бы у одной текущей машины игрока найдем искомую.
			return !careerEvent.CarClassTierRestrictions.Any(k => Settings.Profile.PlayerCars.Any(c =>
				c.StockCar == null || (c.Tier == k.Tier && c.Class == k.CarClass)));
		}

		return false;
	}

	/// <summary> Проверяет является ли выбранная пользователем машина соответствующей
	/// классу и тиру выбранного события.</summary>
	private bool ConfirmBuyingCurrentCar()
	{
		var selectedCar = context.CarsList.SelectedItem.StockCar;
		// The career event comes from the player's current car, not from the car being bought.
		var carEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
		var doesSelectedCarMatchKey = false;
		if (carEvent != null && carEvent.CarClassTierRestrictions != null)
		{
			doesSelectedCarMatchKey = carEvent.CarClassTierRestrictions.Any(k => selectedCar.Tier == k.Tier && selectedCar.Class == k.CarClass);
		}

		// True only when the current car's career event has class/tier restrictions that no player
		// car meets (a player car without a stock car counts as meeting them) and the selected car
		// meets none of them either.
		return ShouldFilterByCurrentCarClass(carEvent) && !doesSelectedCarMatchKey;
	}

	/// <summary> Выбирает для показа только машины подходящие для текущего события в карьере.</summary>
	private void FilterByCurrentCarClassIfNeeded()
	{
		// A filter chosen by the user takes precedence over the automatic career filter.
		if (shopFilter.manualFilterApplied)
		{
			return;
		}

		var carEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
		if (ShouldFilterByCurrentCarClass(carEvent))
		{
			// Copies each restriction into a class/tier key; a single restriction for one class at
			// STREET tier gives a filter that lists only that class's street cars.
			shopFilter.classTierFilter = carEvent.CarClassTierRestrictions.Select(k => new CarClassTierKey { CarClass = k.CarClass, Tier = k.Tier }).ToArray();
		}
	}

	private void LoadCar()
	{
		// A selection made while loading is not lost, because UnlockUI rechecks it after the load.
		if (loading) return;

		var selectedCar = context.CarsList.SelectedItem.StockCar;
		var envCar = environmentManager.GetEnvironment<AbstractGarageEnvironment>().CurrentStockCar;

		// Loads only when the environment shows no car or a different one; otherwise the finish
		// step runs at once to close loading and unlock.
		if ((envCar == null) || (!selectedCar.Id.Equals(envCar.Id))) {
			loading = true;
			environmentManager.ShowStockCar (selectedCar, OnCarLoaded, showIndicator);
		} else {
			OnCarLoaded ();
		}
	}

	private void OnCarLoaded()
	{
		UIRootManager.CloseLoadingView ();
		StartCoroutine (UnlockUI ());
	}

	private IEnumerator UnlockUI()
	{	
		// Keeps selection loading blocked for one second after each load.
		yield return new WaitForSeconds (1);
		loading = false;

		var selectedCar = context.CarsList.SelectedItem.StockCar;
		var envCar = environmentManager.GetEnvironment<AbstractGarageEnvironment>().CurrentStockCar;

		// If the user picked another car during loading, that selection is loaded now.
		if (!selectedCar.Id.Equals(envCar.Id))
		{
			OnCarSelected();
		}
	}

	private List<Car> FilterCars()
	{
		var shopCars = purchaseManager.ShopCars.ToList();

		// The brand filter takes precedence; the class/tier filter applies only when no brand is
		// set.
		if (BrandFilter.HasValue) {
			shopCars = shopCars.Where(c => BrandFilter == c.BrandId).ToList();
		}
		else if (ClassTierFilter != null) {
			shopCars = shopCars.Where(c => ClassTierFilter.Any(
				f => c.Class == f.CarClass && c.Tier == f.Tier)).ToList();
		}
			
		// Only STREET and RACE tiers are kept, each ordered by ascending purchase amount, street
		// first: street prices 500 and 200 plus race 300 give the order 200, 500, 300.
		var carsStreet = shopCars.Where(c => c.Tier == Tier.STREET).ToList();
		var carsRace = shopCars.Where(c => c.Tier == Tier.RACE).ToList();		

		carsStreet = carsStreet.OrderBy(c => c.PurchasePrice.Amount).ToList();
		carsRace = carsRace.OrderBy(c => c.PurchasePrice.Amount).ToList();			
		
		shopCars.Clear();			
		shopCars.AddRange(carsStreet);
		shopCars.AddRange(carsRace);

		// If filtering leaves nothing, the full unsorted shop list is shown instead, including
		// tiers dropped above.
		if (shopCars.Count == 0)
		{
			shopCars = purchaseManager.ShopCars.ToList();
		}

		return shopCars;
	}

	private void OnBuyCar(bool isPremium = false)
	{
		// Set before any check; each failing or cancelled branch below and in the callbacks clears
		// it.
		buyingInProcess = true;

		var selectedCar = context.CarsList.SelectedItem.StockCar;
		if (!purchaseManager.IsPurchasable (selectedCar, isPremium)) {
			// When the car can't be bought, the alert explains why, using the unlock levels for
			// the profile's achievement level version.
			var carsUnlocks = Settings.Config.CarsUnlocksByAchievementLevels(Settings.Profile.AchievementLevelVersion);
			CheckLocking (carsUnlocks);
			buyingInProcess = false;
			return;
		}		

		CheckFunds(isPremium);
	}

	private void CheckLocking(Dictionary<int, int> carsUnlocks)
	{
		var selectedCar = context.CarsList.SelectedItem.StockCar;
		var isLockedByLicense = !Settings.Profile.Locks.IsUnlocked(selectedCar);
		var isLockedByAchievement = purchaseManager.IsPurchaseForbiddenByAchievementLevel (selectedCar);

		// Picks the alert from the two lock sources: license only, achievement only, both combined
		// in one message, or neither, which shows a generic label.
		if (isLockedByLicense && !isLockedByAchievement) 
		{
			var className = Localization.Get ("CarClass_" + selectedCar.ClassId);
			var carTier = Localization.Get	("CarTier_" + selectedCar.Tier.ToString ());
			var msg = "errorLabelItemLockedByLicense".Localize(className, carTier);
			UIRootManager.Alert (msg);
		}
		else if (!isLockedByLicense && isLockedByAchievement) 
		{			
			// Shows the achievement level at which the car unlocks, looked up by car Id and
			// formatted without decimals.
			var msg = "errorLabelItemLockedByAchievement".Localize (carsUnlocks[selectedCar.Id].ToString("0"));
			UIRootManager.Alert (msg);
		}
		else if (isLockedByLicense && isLockedByAchievement)
		{
			var className = Localization.Get ("CarClass_" + selectedCar.ClassId);
			var carTier = Localization.Get	("CarTier_" + selectedCar.Tier.ToString ());
			var reason1 = "errorReasonDriverLicense".Localize (className, carTier);
			var reason2 = "errorReasonAchievementLevel".Localize (carsUnlocks[selectedCar.Id].ToString ("0"));
			var msg = "errorLabelCarLocked2Reasons".Localize (reason1, reason2);
			UIRootManager.Alert (msg);
		} 
		else 
		{
			UIRootManager.Alert ("errorLabelItemLockedUnknownReason");
		}	
	}

	private void CheckFunds(bool isPremium)
	{
		var selectedCar = context.CarsList.SelectedItem.StockCar;
		var price = Settings.GetPurchasePrice(selectedCar);

		if (!isPremium)
		{
			// Zeroing the premium part makes both the funds check and the purchase use cash only.
			price.PremiumAmount = 0; // non-Premium funds

			if (price.IsEnoughFunds(Settings.Profile))
			{
				DoBuyCar(price);
			}
			else
			{
				// Without enough cash, the dialog offers funding the shortfall with premium
				// currency; confirming buys if premium then suffices and otherwise opens the
				// not-enough-premium view, and that view's close or a cancel clears
				// buyingInProcess.
				UIRootManager.OpenView("View-NotEnoughFunds", (viewModel) =>
				{
					// Get price which includes also amounts of premium currency than need to be funded
					var priceToFund = price.SubtractMissingToPremiumIfRequired(Settings, Settings.Profile, selectedCar);				

					VMNotEnoughFunds vmNotEnoughFunds = (VMNotEnoughFunds) viewModel;
					vmNotEnoughFunds.InitNotEnoughFundsContext(
						priceToFund, 
						price, 
					() => 
					{						
						// The conversion changed price in place (the cash the player has, gold for
						// the rest): the confirm buys with it after a premium-funds check.
						if (price.IsEnoughPremiumFunds(Settings.Profile))
							DoBuyCar(price);
						else
						{						
							UIRootManager.OpenView("View-NotEnoughPremium",null,null, (nevermind) =>
							{
								buyingInProcess = false;
							});
						}	
					},
					() => 
					{
						buyingInProcess = false;
					}
					);
				});
			}		
		}
		else
		{
			if (price.IsEnoughPremiumFunds(Settings.Profile))
			{
				price.__isset.amount = false; // set to false to buy by preimum currency
				DoBuyCar(price);
			}
			else
			{
				UIRootManager.OpenView("View-NotEnoughPremium", null, null, vm => {
					buyingInProcess = false;
				});
			}
		}
	}

	private void DoBuyCar(Price price)
	{
		// Показываем пользователю запрос подтверждения покупки,
		// если его текущий класс и тир не подходит для событий что мы можем проиграть в этой машине.
		// Это наличие отдельный машины только для карьеры.
		if (ConfirmBuyingCurrentCar())
		{
			// The warning names the first restricted class and tier, inserted at {0}.
			var warning = Localization.Get("labelIncorrectCarClassForCareer");
			var carEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
			// Берём первый из доступных ключей РУМ, из-за того что для карьеры может быть только один ключ.
			var key = carEvent.CarClassTierRestrictions.First();
			var carClassAndTierString = Localization.Get("CarClass_" + key.CarClass) + "-" + Localization.Get("CarTier_" + key.Tier);
			warning = warning.Replace("{0}", carClassAndTierString);
			UIRootManager.Confirm(warning, "labelBuy", () =>
				{
					DoRenameAndBuyCar(price);
				}, "cancel", () =>
				{
					buyingInProcess = false;
				});
		}
		else
		{
			DoRenameAndBuyCar(price);
		}
	}

	private void DoRenameAndBuyCar(Price price)
	{
		var selectedCar = context.CarsList.SelectedItem.StockCar;

		// Opens the rename dialog prefilled with the model name; confirming passes the new name
		// and the share choice to Purchase, and closing it ends the buying state.
		uiManager.Open<RenameCarController>().Init(selectedCar.ModelName, true, (newName, share) => Purchase(price, newName, share), () => {
				buyingInProcess = false;
			});
	}

	private void Purchase(Price carPrice, string newCarName, bool share)
	{
		var selectedCar = context.CarsList.SelectedItem.StockCar;
		// Balances before the purchase are kept so analytics can log them with the bought car.
		var cashBefore = Settings.Profile.Funds;
		var premiumBefore = Settings.Profile.PremiumFunds;

		var func = new System.Action(() =>
		{
			purchaseManager.PurchaseCar(
				selectedCar,
				newCarName,
				carPrice,
			(playerCar) =>
				{
					OnPurchaseSuccess(cashBefore, premiumBefore, playerCar, share);
				},
			() =>
			{
				buyingInProcess = false;
			});
		});
		// The purchase request starts only once the loading view has opened.
		UIRootManager.OpenCarsLoadingView(vm =>
		{
		    func();
		});
	}

	private void OnScreenshotPrepare()
	{
		screenshotRoot.Setup(Localization.Get("labelFBSharingMyNew") + " " + context.CarName, context.BrandTexture);
	}

	private void OnScreenshotFinish(byte[] screenshot)
	{
		Destroy(screenshotRoot);

		// Both success and failure of the share end in the Garage; only success shows a ticker
		// message.
		facebookClient.ShareImage(screenshot, () =>
		{
		    OnFacebookPostFinish();
			NDataTicker.ShowMessage("labelFBSuccess");
		}, (ex) =>
		{
		    OnFacebookPostFinish();
		});
	}

    private void OnFacebookPostFinish()
    {
		UIRootManager.CloseAllViews();

		UIRootManager.LoadScene("Garage");
		buyingInProcess = false;
    }

	private void OnPurchaseSuccess(int cashBefore, int premiumBefore, PlayerCar playerCar, bool share)
	{
		// The bought car becomes the player's current car before analytics and the scene change.
		Settings.Profile.PlayerCars.CurrentCar = playerCar;

		Analytics.LogCarPurchase(Settings.Profile, playerCar, cashBefore, premiumBefore);

		if (share)
		{		
			// For sharing, the overlay is instantiated, the podium rotation reset and a capture
			// made from the share camera; OnScreenshotPrepare writes the caption and
			// OnScreenshotFinish posts the image before going to the Garage.
			screenshotRoot = Instantiate<VMScreenshotRoot>(screenshotRootPrefab);

			var environment = environmentManager.GetEnvironment<ShopEnvironment>();
			environment.podiumTransform.rotation = Quaternion.identity;

			screenshotRenderer.MakeScreenshot(this, environment.shareCamera, screenshotRoot.screenshotCamera,
			                                  OnScreenshotPrepare, OnScreenshotFinish);
		}
		else
		{
			UIRootManager.CloseAllViews();

			UIRootManager.LoadScene("Garage");
			buyingInProcess = false;
		}
	}

	public static string GetCarClassString(CarClass carClass)
	{ 
		// The key uses the enum's integer value, so class 3 gives CarClass_3.
		return Localization.Get("CarClass_" + (int)carClass);
	}
}
