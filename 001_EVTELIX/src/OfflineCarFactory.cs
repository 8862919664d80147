using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Makes the garage model of a car that exists only on this device (the tutorial's test car),
/// which the garage then puts on its podium.
/// </summary>
public class OfflineCarFactory
{
	[Inject]
	private CarAssetManager carAssetManager;

	public CarGarage CreateCarGarage(PlayerCar playerCar)
	{
		GameObject prefab = carAssetManager.LoadCarPrefab(playerCar.StockCar.AssetName);
		GameObject carObject = prefab != null ? Object.Instantiate(prefab) : new GameObject(playerCar.StockCar.AssetName);
		CarGarage car = carObject.GetComponent<CarGarage>() ?? carObject.AddComponent<CarGarage>();
		car.Init(playerCar.StockCar, playerCar);
		return car;
	}
}
