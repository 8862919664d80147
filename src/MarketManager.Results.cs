using System;
using EVTELIX.Network.Thrift.Model;

public abstract partial class MarketManager
{
	/// <summary>
	/// Every unit of the car carries an installed part, at least the stock (white) one: better
	/// parts now come only from blueprints.
	/// </summary>
	public bool IsAllWhiteUpgradesInstalled(EVTELIX.PlayerCars.PlayerCar playerCar)
	{
		EVTELIX.Cars.Car car = playerCar.StockCar;
		foreach (UpgradeCategory category in Enum.GetValues(typeof(UpgradeCategory)))
		{
			foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
			{
				if (car.HasUpgrade(category, unit) && !playerCar.HaveActiveUpgrade(category, unit))
					return false;
			}
		}
		return true;
	}
}
