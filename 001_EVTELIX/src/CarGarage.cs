using UnityEngine;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// A car standing in a garage environment: the instance of its garage prefab, with the stock car
/// it shows and the player's car when it is one.
/// </summary>
public class CarGarage : MonoBehaviour
{
	public Car StockCar { get; private set; }

	public PlayerCar PlayerCar { get; private set; }

	public void Init(Car stockCar, PlayerCar playerCar)
	{
		StockCar = stockCar;
		PlayerCar = playerCar;
	}
}
