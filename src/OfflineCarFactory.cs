using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Makes the garage model of a car that exists only on this device (the tutorial's test car),
/// with its physics and sound as the car factory builds them (still until an engine start),
/// which the garage then puts on its podium.
/// </summary>
public class OfflineCarFactory
{
	[Inject]
	private CarFactory carFactory;

	public CarGarage CreateCarGarage(PlayerCar playerCar)
	{
		CarGarage car = carFactory.Car().For(playerCar).Create<CarGarage>();
		car.EnablePhysics(false);
		car.Init(playerCar.StockCar, playerCar);
		return car;
	}
}
