using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;
using UnityEngine;

/// <summary>
/// A car series tile takes the series' rules: it is open while a garage car fits them,
/// and its running line shows the brands of the shop's cars they admit; rules no garage car fits
/// lock it.
/// </summary>
public class CarSeriesTileTest : StartedGame
{
	static EVTELIX.Cars.Car ShopCar(int id, int brandId, bool active)
	{
		var car = new EVTELIX.Cars.Car(new Car { Id = id, BrandId = brandId, Active = active, ModelName = "Car" + id });
		Settings.Cars.AddCar(car);
		return car;
	}

	[Test]
	public void TileLocksWithoutAFittingCarAndShowsTheAdmittedBrands()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var owned = Settings.Profile.PlayerCars.CurrentCar.StockCar;
		var audi = ShopCar(9001, 3, true);
		var bmw = ShopCar(9002, 5, true);
		var ferrari = ShopCar(9003, 10, false);
		var tile = new GameObject("Element-CarSeries-StageTile-0").AddComponent<CarSeriesTile>();
		Engine.Frame(0.02f);
		var runningLine = tile.GetComponentInChildren<RunningLine>();

		tile.SetRestrictions(new EventRestrictions { CarModels = new THashSet<int> { owned.Id, audi.Id, ferrari.Id } });
		Assert.IsFalse(tile.IsLocked);
		CollectionAssert.AreEquivalent(new[] { audi.Id }, tile.CarModels.Select(c => c.Id));
		CollectionAssert.AreEquivalent(new[] { 3 }, tile.BrandIds);
		Assert.AreEqual(1, runningLine.ContentRoot.childCount);

		tile.SetRestrictions(new EventRestrictions { CarBrands = new THashSet<int> { bmw.BrandId } });
		Assert.IsTrue(tile.IsLocked);
		CollectionAssert.AreEquivalent(new[] { bmw.Id }, tile.CarModels.Select(c => c.Id));
		Assert.AreEqual(1, runningLine.ContentRoot.childCount);
	}
}
