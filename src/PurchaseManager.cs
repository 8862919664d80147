using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The car dealership: which stock cars are on sale, whether the player may buy one, and the
/// purchase itself, which the server charges and answers with the new player car.
/// </summary>
public class PurchaseManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private Client client;

	[Inject]
	private ErrorHandler errorHandler;

	/// <summary>
	/// The active stock cars, in the order of the car list.
	/// </summary>
	public IEnumerable<Car> ShopCars
	{
		get { return settings.Cars.Where(car => car.Active); }
	}

	/// <summary>
	/// A car waits for an achievement level when the unlock table of the profile's table version
	/// asks for a higher level than the profile has.
	/// </summary>
	public bool IsPurchaseForbiddenByAchievementLevel(Car car)
	{
		Dictionary<int, int> unlocks = settings.Config.CarsUnlocksByAchievementLevels(settings.Profile.AchievementLevelVersion);
		return unlocks != null && unlocks.ContainsKey(car.Id) && unlocks[car.Id] > settings.Profile.AchievementLevel;
	}

	/// <summary>
	/// A car needs its achievement level, and the driver license of its class and tier unless it is
	/// bought with gold.
	/// </summary>
	public bool IsPurchasable(Car car, bool isPremium)
	{
		return !IsPurchaseForbiddenByAchievementLevel(car) && (isPremium || settings.Profile.Locks.IsUnlocked(car));
	}

	/// <summary>
	/// Buys the car at the given price under the given name; onSuccess gets the new player car. A
	/// refused purchase goes to the error handler, then onFailure runs.
	/// </summary>
	public void PurchaseCar(Car car, string newCarName, Price price, Action<PlayerCar> onSuccess, Action onFailure)
	{
		client.PurchaseCar(price, car.Id, newCarName, response =>
		{
			onSuccess.Fire(settings.Profile.PlayerCars.FirstOrDefault(playerCar => playerCar.Id == response.PlayerCarId));
		}, e =>
		{
			errorHandler.Handle(e);
			onFailure.Fire();
		});
	}
}
