using System;
using UnityEngine;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Finds the environment of the loaded scene (garage, shop, customization) and shows cars in it.
/// </summary>
public partial class EnvironmentManager
{
	/// <summary>
	/// The scene's environment of the type; null when the scene has none.
	/// </summary>
	public T GetEnvironment<T>() where T : MonoBehaviour
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	public T GetGarageEnvironment<T>() where T : AbstractGarageEnvironment
	{
		return GetEnvironment<T>();
	}

	public AbstractGarageEnvironment GetAbstractGarageEnvironment()
	{
		return GetEnvironment<AbstractGarageEnvironment>();
	}

	/// <summary>
	/// Shows the player's car in the scene's environment; onShown runs once it stands there, or
	/// at once when the scene has no environment.
	/// </summary>
	public void ShowPlayerCar(PlayerCar playerCar, Action onShown)
	{
		AbstractGarageEnvironment environment = GetAbstractGarageEnvironment();
		if (environment != null)
			environment.ShowPlayerCar(playerCar, onShown);
		else
			onShown.FireEvent();
	}

	public void ShowStockCar(Car car, Action onShown, bool showIndicator)
	{
		AbstractGarageEnvironment environment = GetAbstractGarageEnvironment();
		if (environment != null)
			environment.ShowStockCar(car, onShown);
		else
			onShown.FireEvent();
	}
}
