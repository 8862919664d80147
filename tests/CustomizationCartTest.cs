using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// A tint and a decal go into the cart with the decal's price; buying applies them to the
/// player's car offline (OfflineCustomizationManager) and takes the price from the funds.
/// </summary>
[TestFixture]
public class CustomizationCartTest
{
	[Test]
	public void CartIsBoughtOntoTheCarAndPaid()
	{
		// Clears components registered by other tests so the Settings below is the one resolved.
		DependencyInjector.components.Clear();
		var settings = new OfflineSettings();
		var decal = new CustomizationAsset { Id = 5, AssetName = "flame", Price = new Price { PremiumAmount = 4 } };
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 3, Customizations = new CarCustomizations { Decals = new List<CustomizationAsset> { decal } } }));
		var profile = new EVTELIX.Profile(settings, 7) { Funds = 1000, PremiumFunds = 50 };
		settings.Profile = profile;
		profile.PlayerCars.Add(new EVTELIX.PlayerCars.PlayerCar(settings.Cars, new EVTELIX.Network.Thrift.Model.PlayerCar { Id = 1, CarId = 3 }));
		// Must come before Resolve so the manager is resolved with these offline settings.
		DependencyInjector.ReplaceComponent<Settings>(settings);
		var manager = DependencyInjector.Resolve<OfflineCustomizationManager>();

		EVTELIX.PlayerCars.PlayerCar car = profile.PlayerCars.CurrentCar;
		manager.Start(car, new GameObject("car").AddComponent<CarCustomizationApplier>());
		var red = new CustomizationColor { Color = Color.red.ColorToInt() };
		manager.DoTint(red);
		manager.AddDecal(DecalView.LEFT, decal);

		Assert.That(manager.ActionsCount, Is.EqualTo(2));
		Assert.That(manager.GetAction(0), Is.InstanceOf<TintAction>());
		Assert.That(((DecalsAction)manager.GetAction(1)).DecalsActionType, Is.EqualTo(DecalsActionType.Add));
		// Only the decal has a price. The tint adds nothing, so the total is 4 premium.
		Assert.That(manager.GetTotalPrice().PremiumAmount, Is.EqualTo(4));

		bool bought = false;
		manager.Buy(() => bought = true, e => Assert.Fail(e.Message));

		Assert.That(bought);
		// 50 premium minus the decal's 4.
		Assert.That(profile.PremiumFunds, Is.EqualTo(46));
		Customization customization = profile.PlayerCars.CurrentCar.Customization;
		Assert.That(customization.Tint.Color, Is.EqualTo(red.Color));
		Assert.That(customization.Decals[DecalView.LEFT][0].DecalId, Is.EqualTo(5));
		// A successful purchase empties the cart.
		Assert.That(manager.ActionsCount, Is.EqualTo(0));
	}
}
