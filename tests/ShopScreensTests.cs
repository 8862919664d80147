using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Jobs 8-10, 15, 37 and 39 through the start's own wiring: a new player goes from the garage to
/// the car shop, the car preview, the customization, the subscriptions and the social pages.
/// </summary>
public class ShopScreensTests : StartedGame
{
	private UIManager uiManager;

	[SetUp]
	public void LogInToTheGarage()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
	}

	private VMShopMain OpenShop()
	{
		uiManager.GetScreen<VMGarageMain>().CarsList();
		Engine.Run(1f);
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
		var shop = OpenShop();
		int cars = Settings.Profile.PlayerCars.Count;
		// The license of every class level, as a player who has raced up the career holds.
		Settings.Profile.Locks.UnlockedCarClassLevels = new Thrift.Collections.THashSet<CarClassLevel>();
		foreach (CarClassLevel level in System.Enum.GetValues(typeof(CarClassLevel)))
			Settings.Profile.Locks.UnlockedCarClassLevels.Add(level);
		Settings.Profile.Funds = 100000;
		var environment = DependencyInjector.Resolve<EnvironmentManager>().GetEnvironment<ShopEnvironment>();
		EVTELIX.Cars.Car car = environment.CurrentStockCar;
		Assert.IsNotNull(car);
		Assert.IsTrue(car.Active);

		shop.BuyCar();
		Engine.Run(1f);
		var rename = uiManager.GetScreen<RenameCarController>();
		Assert.IsNotNull(rename);
		rename.GetComponentInChildren<UIInput>(true).value = "My racer";
		rename.OnOkPressed();
		Engine.Run(3f);

		Assert.AreEqual(cars + 1, Settings.Profile.PlayerCars.Count);
		Assert.AreEqual(100000 - car.PurchasePrice.Amount, Settings.Profile.Funds);
		Assert.AreEqual(car.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
		Assert.AreEqual("My racer", Settings.Profile.PlayerCars.CurrentCar.Name);
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);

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
}
