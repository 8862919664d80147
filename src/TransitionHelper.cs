/*
 * Finds which stock car a player's car transitions to by looking up its TransitiveTo key in the
 * injected settings, and reports whether that target exists, is active and can be purchased.
 */
using System;

using EVTELIX;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EVTELIX.Network.Thrift.Model;

using UnityEngine;

public class TransitionHelper : InjectTarget
{
	[Inject]
	private Settings settings;

	[Inject]
	private PurchaseManager purchaseManager;

	public Car GetTransitiveTo(PlayerCar car)
	{
		// Throws instead of returning null, so callers check IsTransitionAvailable or
		// HasTransitiveTo first.
		if (!car.StockCar.HasTransitiveTo) throw new Exception(car.AssetName + " is not transitable");

		return settings.Cars[car.StockCar.TransitiveTo];
	}

	public bool IsTransitionAvailable(PlayerCar car)
	{
		if (!car.StockCar.HasTransitiveTo) return false;

		Car transitionTo = GetTransitiveTo(car);

		return transitionTo != null && transitionTo.Active && purchaseManager.IsPurchasable(transitionTo, false);
	}
}
