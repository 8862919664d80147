using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Through the start's own wiring: a new player goes from the garage to
/// the car shop, the car preview, the customization, the subscriptions and the social pages, and
/// from the map's top bar to the currency shop and from the shop's to its filter; an upgrade short of
/// cash is paid for with gold.
/// </summary>
public class ShopScreensTests : StartedGame
{
	private UIManager uiManager;

	[SetUp]
	public void LogInToTheGarage()
	{
		uiManager = NewPlayerInTheGarage();
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
	}

	private VMShopMain OpenShop()
	{
		if (uiManager.GetScreen<VMCarsList>() == null)
		{
			uiManager.GetScreen<VMGarageMain>().CarsList();
			Engine.Run(1f);
		}
		uiManager.GetScreen<VMCarsList>().OnCarsShopPressed();
		Engine.Run(3f);
		Assert.AreEqual("Shop", SceneManager.GetActiveScene().name);
		var shop = uiManager.GetScreen<VMShopMain>();
		Assert.IsNotNull(shop);
		return shop;
	}

	[Test]
	public void ShopSellsTheCarForCashUnderTheNameGivenAndShortOfGoldLeadsToTheCurrencyShop()
	{
		// The top bar's back from the shop returns to the garage's car list, where the shop was
		// opened, the bar still over it.
		OpenShop();
		UICamera.Tap(uiManager.GetScreen<VMTopCarInfo>().transform.Find("BlackPanel/Buttons/Button-01-Back").gameObject);
		Engine.Run(3f);
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.IsNotNull(uiManager.GetScreen<VMCarsList>());
		Assert.IsNotNull(uiManager.GetScreen<VMTopCarInfo>());
		var shop = OpenShop();
		int cars = Settings.Profile.PlayerCars.Count;
		// The new player's cash and licences pay for it.
		int funds = Settings.Profile.Funds;
		var environment = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<ShopEnvironment>();
		EVTELIX.Cars.Car car = environment.CurrentStockCar;
		Assert.IsNotNull(car);
		Assert.IsTrue(car.Active);

		shop.BuyCar();
		Engine.Run(1f);
		var rename = uiManager.GetScreen<RenameCarController>();
		Assert.IsNotNull(rename);
		// A name of other characters than letters, digits, spaces and "_-.", or with no letter or
		// digit, is refused.
		foreach (string name in new[] { "B@d!<>", "   " })
		{
			rename.GetComponentInChildren<UIInput>(true).value = name;
			rename.OnOkPressed();
			Engine.Run(1f);
			Assert.AreEqual("labelCarNameInvalidCharacters", uiManager.GetScreen<Alert>().Message);
			uiManager.GetScreen<Alert>().OnPositivePressed();
			Engine.Run(1f);
		}
		Assert.AreEqual(cars, Settings.Profile.PlayerCars.Count);
		rename.GetComponentInChildren<UIInput>(true).value = "My racer";
		rename.OnOkPressed();
		Engine.Run(3f);

		Assert.AreEqual(cars + 1, Settings.Profile.PlayerCars.Count);
		Assert.AreEqual(funds - car.PurchasePrice.Amount, Settings.Profile.Funds);
		Assert.AreEqual(car.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
		Assert.AreEqual("My racer", Settings.Profile.PlayerCars.CurrentCar.Name);
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.IsNull(uiManager.GetScreen<VMShopMain>());

		// Back in the shop with no gold, buying for gold asks for gold and leads to the currency shop.
		shop = OpenShop();
		Settings.Profile.PremiumFunds = 0;
		shop.BuyCarForPremium();
		Engine.Run(1f);
		var notEnough = UIRootManager.GetView("View-NotEnoughPremium").GetComponent<VMNotEnoughFunds>();
		Assert.IsNotNull(notEnough);
		notEnough.OnOkClicked();
		Engine.Run(1f);
		Assert.IsNotNull(UIRootManager.GetView<VMBuyCurrency>());
		Assert.AreEqual(cars + 1, Settings.Profile.PlayerCars.Count);
	}

	[Test]
	public void TheTopBarsShopButtonOpensTheCurrencyShopWhoseLotGoesToTheStoreAndWhoseBackReturnsToTheMap()
	{
		OpenTheMap();
		UICamera.Tap(uiManager.GetScreen<VMTopCarInfo>().transform.Find("BlackPanel/Money/04-Button-PremiumShop").gameObject);
		Engine.Run(1f);
		var currencyShop = UIRootManager.GetView<VMBuyCurrency>();
		Assert.IsNotNull(currencyShop);
		// A lot's own button asks the store, which takes no payment.
		UICamera.Tap(currencyShop.transform.Find("PremiumPacks/Lot1").gameObject);
		Engine.Run(1f);
		Assert.That(uiManager.GetScreen<Alert>().GetComponentsInChildren<UILabel>(true).Select(l => l.text), Has.Member(StoreInAppPurchaseManager.NotPaid));
		uiManager.GetScreen<Alert>().OnPositivePressed();

		currencyShop.OnBackPressed();
		Engine.Run(1f);
		Assert.IsNull(UIRootManager.GetView<VMBuyCurrency>());
		Assert.IsTrue(uiManager.GetScreen<MapMainScreenController>().IsShown);
	}

	[Test]
	public void TheTopBarsFilterButtonOpensTheFilterWhoseResetListsTheWholeShop()
	{
		// The player's filter (street fun: bmw_135i alone) holds in the shop opened again.
		OpenShop();
		UICamera.Tap(uiManager.GetScreen<VMTopCarInfo>().transform.Find("BlackPanel/Buttons/Button-02-Filter").gameObject);
		Engine.Run(1f);
		uiManager.GetScreen<VMFilterScreen>().SelectClassTier(CarClassLevel.D);
		Engine.Run(1f);
		uiManager.GetScreen<VMShopMain>().OnBackPressed();
		Engine.Run(3f);
		Assert.IsNull(OpenShop().transform.Find("CarsList/Car 1"));

		UICamera.Tap(uiManager.GetScreen<VMTopCarInfo>().transform.Find("BlackPanel/Buttons/Button-02-Filter").gameObject);
		Engine.Run(1f);
		uiManager.GetScreen<VMFilterScreen>().ResetFilter();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<VMShopMain>().transform.Find("CarsList/Car 3"));
	}

	[Test]
	public void AnUpgradeShortOfCashIsPaidWithGoldForTheMissingCash()
	{
		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.ENGINE);
		Engine.Run(1f);
		var screen = uiManager.GetScreen<UpgradesScreenController>();
		GameObject first = GameObject.Find("Element-0000");
		first.SendMessage("OnPress", true);
		first.SendMessage("OnPress", false);
		UpgradeItemDataModel item = first.GetComponent<UpgradeItemSubcontroller>().DataModel;
		var car = Settings.Profile.PlayerCars.CurrentCar;
		Settings.Profile.Funds = item.InstallPrice.Amount - 500;
		int gold = Settings.Profile.PremiumFunds;

		// The missing 500 cash cost gold at the rate the starter car is priced at.
		screen.InstallButtonPressed();
		Engine.Run(1f);
		Price carPrice = car.StockCar.PurchasePrice;
		int goldForCash = (int)System.Math.Ceiling(500.0 * carPrice.PremiumAmount / carPrice.Amount);
		Assert.Greater(goldForCash, 0);
		uiManager.GetScreen<NotEnoughFundsAndConsumablesController>().OnContinuePressed();
		Engine.Run(4f);
		Assert.IsTrue(car.HaveActiveUpgrade(UpgradeCategory.ENGINE, item.Unit));
		Assert.AreEqual(0, Settings.Profile.Funds);
		Assert.AreEqual(gold - goldForCash, Settings.Profile.PremiumFunds);
	}

	[Test]
	public void FollowingTheFacebookPagePaysItsRewardOnce()
	{
		var garage = uiManager.GetScreen<VMGarageMain>();
		garage.CloseScreen(() => uiManager.Open<VMFollowUsScreen>());
		Engine.Run(1f);
		var followUs = uiManager.GetScreen<VMFollowUsScreen>();
		Assert.IsNotNull(followUs);
		var playerManager = DependencyInjector.Resolve<PlayerManager>();
		int reward = playerManager.GetSocialNetworkLikeReward(SocialNetwork.FACEBOOK).PremiumAmount;
		Assert.Greater(reward, 0);
		int gold = Settings.Profile.PremiumFunds;

		followUs.FBLike();
		Assert.AreEqual(gold + reward, Settings.Profile.PremiumFunds);
		Assert.IsTrue(Settings.Profile.IsSubscribed(SocialNetwork.FACEBOOK));
		// The player comes back from the page: the reward screen thanks for the like.
		Engine.Pause(true);
		Engine.Pause(false);
		Engine.Run(1f);
		var thanks = uiManager.GetScreen<VMFacebookLikeReward>();
		Assert.IsNotNull(thanks);
		Assert.AreEqual("labelFbThankYou", thanks.transform.Find("Label-Message").GetComponent<UILabel>().text);
		Assert.AreEqual(reward.ToString(), thanks.transform.Find("Label-Amount").GetComponent<UILabel>().text);
		thanks.Close();
		Engine.Run(1f);

		uiManager.GetScreen<VMFollowUsScreen>().FBLike();
		Assert.AreEqual(gold + reward, Settings.Profile.PremiumFunds);
		// Thumzap opens the currency shop with its lots as the thumbs-up page shows them.
		uiManager.GetScreen<VMFollowUsScreen>().Thumzap();
		Engine.Run(1f);
		var lots = (VMBuyCurrencyContext)uiManager.GetScreen<VMBuyCurrency>().GetComponent<NguiRootContext>().GetContext();
		Assert.IsTrue(lots.Lot1.ThumzapMode);
		// Its first lot shows the gold it gives.
		Assert.That(GameObject.Find("PremiumPacks/Lot1/Money/01-Label-FundsPremium").GetComponent<UILabel>().text, Is.Not.Empty.And.EqualTo(lots.Lot1.FundsPremiumProperty.GetValue()));
	}

	[Test]
	public void TheStoreTakesNoPaymentForASubscription()
	{
		var subscriptions = uiManager.Open<SelectSubscriptionScreen>();
		Engine.Run(1f);
		int gold = Settings.Profile.PremiumFunds;
		Assert.IsNotNull(DependencyInjector.Resolve<SubscriptionManager>().GetSubscriptionInApp(SubscriptionSubType.GOLD_PASS_MONTH));
		// The monthly tile is the pass's (20 gold a day for 30 days), not a gold pack's.
		var total = (UnityEngine.UI.Text)typeof(SelectSubscriptionScreen).GetField("monthlyTotal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(subscriptions);
		Assert.AreEqual("№600", total.text);
		subscriptions.OnBuyMonthly();
		Engine.Run(1f);
		Assert.IsNull(Settings.Profile.GetActiveSubscription(Settings.CurrentServerTimestamp));
		Assert.AreEqual(gold, Settings.Profile.PremiumFunds);
		// The store's refusal is shown, and the screen stays for another try.
		Assert.IsNotNull(uiManager.GetScreen<Alert>());
		Assert.IsNotNull(uiManager.GetScreen<SelectSubscriptionScreen>());
	}

	private VMTint OpenTint()
	{
		uiManager.GetScreen<VMGarageMain>().Customization();
		Engine.Run(3f);
		Assert.AreEqual("Customization", SceneManager.GetActiveScene().name);
		Assert.IsNotNull(uiManager.GetScreen<VMCustomizationMain>());
		// The cars loading view the garage opened has gone.
		Assert.IsFalse(uiManager.Loading.Shown);
		var tint = uiManager.Open<VMTint>();
		Engine.Run(1f);
		return tint;
	}

	[Test]
	public void TintAndPaintGoIntoTheCartAndBuyingItPutsThemOnTheCar()
	{
		var tint = OpenTint();
		var context = (VMTintContext)tint.Context;
		Assert.AreEqual(3, context.TintsList.ItemsCount);
		context.TintsList.SelectItem(1);
		var manager = DependencyInjector.Resolve<CustomizationManager>();
		Assert.AreEqual(1, manager.ActionsCount);
		Assert.IsInstanceOf<TintAction>(manager.GetAction(0));
		int funds = Settings.Profile.Funds;

		// The custom paint's colour picker turns to red: the body's paint joins the cart.
		var paint = uiManager.Open<VMCustomPaint>();
		Engine.Run(1f);
		paint.GetComponentInChildren<CustomPaintColorMessager>().Widget.color = Color.red;
		Engine.Run(0.5f);
		Assert.AreEqual(2, manager.ActionsCount);
		Assert.AreEqual(Color.red, ((CustomPaintAction)manager.GetAction(1)).Color);

		bool bought = false;
		manager.Buy(() => bought = true, e => Assert.Fail(e.Message));
		Assert.IsTrue(bought);
		var customization = Settings.Profile.PlayerCars.CurrentCar.Customization;
		Assert.AreEqual(context.TintsList.GetItem(1).Tint.Color, customization.Tint.Color);
		Assert.AreEqual(Color.red.ColorToInt(), customization.Parts[CarPart.ALL].Color);
		Assert.AreEqual(funds, Settings.Profile.Funds);
		Assert.AreEqual(0, manager.ActionsCount);

		// The purchase's answer changes the profile's funds only: the rest is kept, and the
		// garage opens on it.
		Assert.IsNotNull(Settings.Profile.InventoryItems);
		Assert.IsNotNull(Settings.Profile.Locks);
		// The device's back leaves the custom paint with nothing logged: its colour picker has gone with it.
		int logged = 0;
		System.Action<string, string, LogType> count = (message, stackTrace, type) => { if (type == LogType.Error || type == LogType.Exception) logged++; };
		Application.logMessageReceived += count;
		Input.Hold(KeyCode.Escape, 1);
		Engine.Run(1f);
		Application.logMessageReceived -= count;
		Assert.AreEqual(0, logged);
		Assert.IsNull(uiManager.GetScreen<VMCustomPaint>());
		tint.OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<VMCustomizationMain>().OnBackPressed();
		Engine.Run(3f);
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
	}

	[Test]
	public void ThePreviewFreesTheCameraAndItsSharePostsTheScreenshot()
	{
		var tint = OpenTint();
		var environment = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<CustomizationEnvironment>();
		tint.PreviewCar();
		Engine.Run(1f);
		var preview = UIRootManager.GetView<VMCarPreview>();
		Assert.IsNotNull(preview);
		Assert.IsFalse(((VMTintContext)tint.Context).PlaceCamera);
		Assert.IsFalse(environment.viewCarController.enabled);

		// The share signs in to Facebook and posts the screenshot; the preview takes presses again.
		int photos = Facebook.Unity.FB.Photos.Count;
		preview.OnSharePressed();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<Alert>());
		Assert.AreEqual(photos + 1, Facebook.Unity.FB.Photos.Count);
		Assert.IsFalse(preview.InputLocked);

		preview.OnBackPressed();
		Engine.Run(1f);
		Assert.IsNull(UIRootManager.GetView<VMCarPreview>());
		Assert.IsTrue(((VMTintContext)tint.Context).PlaceCamera);
		Assert.IsTrue(environment.viewCarController.enabled);
	}

	[Test]
	public void TheCurrentCarIsRenamedInItsInfoPanelAndATooShortNameIsRefused()
	{
		// The car info panel of the car list, on the player's current car.
		var garage = uiManager.GetScreen<VMGarageMain>();
		var info = new GameObject("CarInfo").AddComponent<CarSelectInfo>();
		info.transform.SetParent(garage.transform, false);
		info.UpdateInfo();
		var input = info.GetComponentInChildren<UnityEngine.UI.InputField>(true);
		var car = Settings.Profile.PlayerCars.CurrentCar;
		Assert.AreEqual(car.VisualName, input.text);

		input.ActivateInputField();
		input.text = "Blue Devil";
		input.OnSubmit(null);
		Engine.Run(1f);
		Assert.AreEqual("Blue Devil", car.Name);
		Assert.AreEqual("Blue Devil", input.text);

		input.ActivateInputField();
		input.text = "Bd";
		input.OnSubmit(null);
		Engine.Run(1f);
		Assert.AreEqual("Blue Devil", car.Name);
		Assert.AreEqual("Blue Devil", input.text);
		Assert.IsNotNull(uiManager.GetScreen<Alert>());
	}

	[Test]
	public void ACarShortOfCashTakesGoldForTheMissingCashAndTheTopBarShowsWhatIsLeft()
	{
		var shop = OpenShop();
		EVTELIX.Cars.Car car = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<ShopEnvironment>().CurrentStockCar;
		Settings.Profile.Funds = car.PurchasePrice.Amount - 500;
		int gold = Settings.Profile.PremiumFunds;

		shop.BuyCar();
		Engine.Run(1f);
		// The dialog shows the cash missing and the gold that pays for it.
		var notEnough = UIRootManager.GetView("View-NotEnoughFunds").GetComponent<VMNotEnoughFunds>();
		Assert.AreEqual("500", notEnough.transform.Find("Label-NeededMoney").GetComponent<UILabel>().text);
		int goldForCash = (int)System.Math.Ceiling(500.0 * car.PurchasePrice.PremiumAmount / car.PurchasePrice.Amount);
		Assert.AreEqual(goldForCash.ToString(), notEnough.transform.Find("Label-Premium").GetComponent<UILabel>().text);
		notEnough.OnOkClicked();
		Engine.Run(1f);
		uiManager.GetScreen<RenameCarController>().OnOkPressed();
		Engine.Run(3f);

		Assert.AreEqual(car.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
		Assert.AreEqual(0, Settings.Profile.Funds);
		Assert.AreEqual(gold - goldForCash, Settings.Profile.PremiumFunds);
		var topBar = N2ORootContext.GetContext<NDataTopCarInfo>();
		Assert.AreEqual(0, topBar.Funds);
		Assert.AreEqual(gold - goldForCash, topBar.FundsPremium);
	}

	[Test]
	public void ACarChosenInTheShopsListIsTheOneBought()
	{
		var shop = OpenShop();
		var environment = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<ShopEnvironment>();
		EVTELIX.Cars.Car first = environment.CurrentStockCar;
		// A tap on the list's second car shows it.
		shop.transform.Find("CarsList/Car 1").gameObject.SendMessage("OnClick");
		Engine.Run(1f);
		EVTELIX.Cars.Car car = environment.CurrentStockCar;
		Assert.AreNotEqual(first.Id, car.Id);

		shop.BuyCar();
		Engine.Run(1f);
		uiManager.GetScreen<RenameCarController>().OnOkPressed();
		Engine.Run(3f);

		Assert.AreEqual(car.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
	}

	[Test]
	public void TheShopsListStillChoosesACarAfterThePreviewOverItIsClosed()
	{
		// The preview sets its own data context; the shop's list keeps reading the shop's.
		var shop = OpenShop();
		var environment = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<ShopEnvironment>();
		shop.transform.Find("CarsList/Car 1").gameObject.SendMessage("OnClick");
		Engine.Run(1f);
		shop.PreviewCar();
		Engine.Run(1f);
		UIRootManager.GetView<VMCarPreview>().OnBackPressed();
		Engine.Run(1f);
		EVTELIX.Cars.Car first = environment.CurrentStockCar;

		shop.transform.Find("CarsList/Car 2").gameObject.SendMessage("OnClick");
		Engine.Run(1f);
		Assert.AreNotEqual(first.Id, environment.CurrentStockCar.Id);
	}

	[Test]
	public void ACarBoughtForGoldCostsNoCash()
	{
		var shop = OpenShop();
		Settings.Profile.Funds = 100000;
		Settings.Profile.PremiumFunds = 1000;
		EVTELIX.Cars.Car car = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<ShopEnvironment>().CurrentStockCar;

		shop.BuyCarForPremium();
		Engine.Run(1f);
		uiManager.GetScreen<RenameCarController>().OnOkPressed();
		Engine.Run(3f);

		Assert.AreEqual(car.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
		Assert.AreEqual(1000 - car.PurchasePrice.PremiumAmount, Settings.Profile.PremiumFunds);
		Assert.AreEqual(100000, Settings.Profile.Funds);
	}
}
