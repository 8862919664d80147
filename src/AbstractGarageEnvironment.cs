using System;
using UnityEngine;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// A scene with a podium that shows one car at a time (garage, shop, customization): it loads the
/// car's garage prefab onto the podium, replacing the car shown before.
/// </summary>
public abstract class AbstractGarageEnvironment : MonoBehaviour
{
	[Inject]
	protected CarAssetManager carAssetManager;

	[Inject]
	protected CarFactory carFactory;

	public ViewCarController viewCarController;

	public Transform podiumTransform;

	public Camera mainCamera;

	public Camera shareCamera;

	public float initialCarAngle;

	/// <summary>
	/// Moves the scene camera to the framing the open screen asks for.
	/// </summary>
	public GarageCameraMover cameraMover;

	/// <summary>
	/// Set while a screen wants the profile sync to wait; the garage's main screen clears it.
	/// </summary>
	[NonSerialized]
	public bool disabledSilentSync;

	public CarGarage CurrentCar { get; private set; }

	public PlayerCar CurrentPlayerCar
	{
		get { return CurrentCar != null ? CurrentCar.PlayerCar : null; }
	}

	public Car CurrentStockCar
	{
		get { return CurrentCar != null ? CurrentCar.StockCar : null; }
	}

	protected virtual void Awake()
	{
		DependencyInjector.Inject(this);
	}

	public void ShowPlayerCar(PlayerCar playerCar, Action onShown)
	{
		ShowCar(playerCar.StockCar, playerCar, onShown);
	}

	public void ShowStockCar(Car car, Action onShown)
	{
		ShowCar(car, null, onShown);
	}

	/// <summary>
	/// A car that no profile owns (the tutorial's test car), shown as an owned one is.
	/// </summary>
	public void ShowOfflineCar(PlayerCar playerCar, Action onShown)
	{
		ShowPlayerCar(playerCar, onShown);
	}

	/// <summary>
	/// Puts the car on the podium at its initial angle; onShown runs once it stands there. A
	/// player's car is built by the car factory, with its physics and sound (still until the
	/// preview starts its engine).
	/// </summary>
	private void ShowCar(Car stockCar, PlayerCar playerCar, Action onShown)
	{
		CarGarage car;
		if (playerCar != null)
		{
			car = carFactory.Car().For(playerCar).Create<CarGarage>();
			car.transform.SetParent(PodiumTransform, false);
			car.EnablePhysics(false);
		}
		else
		{
			GameObject prefab = carAssetManager.LoadCarPrefab(stockCar.AssetName);
			GameObject carObject = prefab != null ? prefab.Instantiate(PodiumTransform) : new GameObject(stockCar.AssetName);
			car = carObject.GetComponent<CarGarage>();
			if (car == null)
				car = carObject.AddComponent<CarGarage>();
		}
		car.Init(stockCar, playerCar);
		SetCurrentCar(car, onShown);
	}

	private Transform PodiumTransform
	{
		get { return podiumTransform != null ? podiumTransform : transform; }
	}

	/// <summary>
	/// Clears the podium for a car that is being made; the next SetCurrentCar puts it there.
	/// </summary>
	public void PrepareLoadingCar()
	{
		if (CurrentCar != null)
			Destroy(CurrentCar.gameObject);
		CurrentCar = null;
	}

	/// <summary>
	/// Puts a car made elsewhere on the podium in place of the one shown; onLoaded runs once it
	/// stands there.
	/// </summary>
	public void SetCurrentCar(CarGarage car, Action onLoaded)
	{
		if (CurrentCar != null && CurrentCar != car)
			Destroy(CurrentCar.gameObject);
		car.transform.SetParent(PodiumTransform, false);
		CurrentCar = car;
		PodiumTransform.localRotation = Quaternion.Euler(0f, initialCarAngle, 0f);
		OnCarShown(car);
		onLoaded.FireEvent();
	}

	protected virtual void OnCarShown(CarGarage car) {}

	/// <summary>
	/// The free camera lets the player look around the car; while it is on, the podium does not
	/// turn.
	/// </summary>
	public void EnableFreeCamera(bool enable)
	{
		if (viewCarController != null)
			viewCarController.enabled = !enable;
	}

	/// <summary>
	/// Turns the scene's camera off while a full-screen background covers it, and back on.
	/// </summary>
	public void EnableSceneCamera(bool enable)
	{
		if (mainCamera != null)
			mainCamera.enabled = enable;
	}

	public void DisableCameraControllers()
	{
		if (viewCarController != null)
			viewCarController.enabled = false;
	}
}
