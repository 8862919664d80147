using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// The not-enough-funds dialogs' price: cash the player lacks is paid in gold at the car's own rate.
/// </summary>
[TestFixture]
public class PriceTest
{
	[Test]
	public void MissingCashIsTurnedIntoGoldAtTheCarsRate()
	{
		var settings = new OfflineSettings();
		var profile = new EVTELIX.Profile(settings) { Funds = 1000 };
		var car = new EVTELIX.Cars.Car(new Car { Id = 1, PurchasePrice = new Price { Amount = 10000, PremiumAmount = 100 } });
		var price = new Price { Amount = 1550 };

		Price turned = price.SubtractMissingToPremiumIfRequired(settings, profile, car);

		Assert.AreEqual(550, turned.Amount);
		Assert.AreEqual(6, turned.PremiumAmount);
		Assert.AreEqual(1000, price.Amount);
		Assert.AreEqual(6, price.PremiumAmount);
		Assert.IsTrue(price.IsEnoughFunds(profile));
	}
}
