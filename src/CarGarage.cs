using UnityEngine;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// A car standing in a garage environment: the instance of its garage prefab, with the stock car
/// it shows and the player's car when it is one. Built by the car factory it also has the car's
/// physics and sound, so the preview can start and rev its engine on the podium.
/// </summary>
public class CarGarage : CarBase
{
	public Car StockCar { get; private set; }

	public PlayerCar PlayerCar { get; private set; }

	/// <summary>
	/// The starter's pull while the engine cranks; the preview sets it back to 0 once the engine
	/// runs.
	/// </summary>
	public float Starter { get; set; }

	public void Init(Car stockCar, PlayerCar playerCar)
	{
		StockCar = stockCar;
		PlayerCar = playerCar;
	}

	/// <summary>
	/// The ignition goes on again with each start: the preview's stop (StopEngine) turned it off.
	/// </summary>
	public override void StartEngine()
	{
		base.StartEngine();
		CarX.Ignition = true;
	}

	/// <summary>
	/// With physics off the car stands still on the podium (its body kinematic, its simulation
	/// inactive); with it on the engine can run in place.
	/// </summary>
	public void EnablePhysics(bool enable)
	{
		if (Rigidbody != null)
			Rigidbody.isKinematic = !enable;
		if (CarX != null)
			CarX.Active = enable;
	}
}
