using System.Collections.Generic;
using System.Linq;
using CarX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// Builds the cars races and garages show from a player's car: the car's model, its physics
/// template, its data with the gearbox tuning applied, its customization and the road surface.
/// Car() starts a description: carFactory.Car().For(playerCar).WithSurface(surface).Create&lt;CarDragRace&gt;().
/// </summary>
public class CarFactory
{
	[Inject]
	protected EVTELIX.Settings settings;

	[Inject]
	protected CarAssetManager carAssetManager;

	/// <summary>What to build: the player's car, and optionally road, gearbox tuning and opponent.</summary>
	public class CarBuilder
	{
		private readonly CarFactory factory;

		private PlayerCar playerCar;

		private Surface? surface;

		private GearboxTuning gearboxTuning;

		private bool opponent;

		public CarBuilder(CarFactory factory)
		{
			this.factory = factory;
		}

		public CarBuilder For(PlayerCar car)
		{
			playerCar = car;
			return this;
		}

		public CarBuilder WithSurface(Surface? roadSurface)
		{
			surface = roadSurface;
			return this;
		}

		public CarBuilder WithGearboxTuning(GearboxTuning tuning)
		{
			gearboxTuning = tuning;
			return this;
		}

		public CarBuilder SetOpponent(bool opponent)
		{
			this.opponent = opponent;
			return this;
		}

		public T Create<T>() where T : CarBase
		{
			return factory.Create<T>(playerCar, null, surface, gearboxTuning, opponent);
		}
	}

	public CarBuilder Car()
	{
		return new CarBuilder(this);
	}

	/// <summary>A drag-race car from an already loaded model, with the car's active tuning.</summary>
	public CarDragRace CreateCarDragRace(PlayerCar playerCar, CarDragRace prefab)
	{
		return Create<CarDragRace>(playerCar, prefab != null ? prefab.gameObject : null, null, playerCar.ActiveTuning, false);
	}

	protected T Create<T>(PlayerCar playerCar, GameObject model, Surface? surface, GearboxTuning tuning, bool opponent) where T : CarBase
	{
		var instance = Object.Instantiate(model != null ? model : carAssetManager.LoadCarPrefab(playerCar.AssetName));
		// CarBase finds its geometry when it wakes, so the geometry comes first.
		if (instance.GetComponent<CarGeometry>() == null)
			instance.AddComponent<CarGeometry>();
		var car = instance.GetComponent<T>() ?? instance.AddComponent<T>();
		var details = WithTuning(WithUpgrades(playerCar), tuning);
		car.Init(playerCar.AssetName, PhysicsTemplate(playerCar.AssetName, details), details,
		         new CarCustomizationData(playerCar.Customization), playerCar, opponent, GetSurfaceDetails(surface));
		return car;
	}

	/// <summary>
	/// The car's physics template (its CarX set-up, engine sound and rpm smoothing); a template
	/// without a CarX set-up takes the car's own data.
	/// </summary>
	protected GameObject PhysicsTemplate(string assetName, CarDetails details)
	{
		var physics = carAssetManager.LoadPhysicsPrefab(assetName);
		var carX = physics.GetComponent<CARXCar>() ?? physics.AddComponent<CARXCar>();
		if (carX.GetCarDesc() == null)
			carX.SetCarDesc(details.ToCarDesc());
		if (physics.GetComponent<CarSound>() == null)
			physics.AddComponent<CarSound>();
		if (physics.GetComponent<CarRpmInterpolator>() == null)
			physics.AddComponent<CarRpmInterpolator>();
		return physics;
	}

	/// <summary>
	/// A copy of the car's data with the tuned gear ratios, final drive and rev limiter (all
	/// fixed-point, as CarDetails keeps them); the car's own data is left as it is.
	/// </summary>
	public static CarDetails WithTuning(CarDetails details, GearboxTuning tuning)
	{
		if (tuning == null)
			return details;
		var tuned = details.Clone();
		if (tuning.__isset.gears && tuning.Gears != null && tuning.Gears.Count > 0)
			tuned.Gears = new List<int>(tuning.Gears);
		if (tuning.__isset.finalDrive && tuning.FinalDrive > 0)
			tuned.FinalDrive = tuning.FinalDrive;
		if (tuning.__isset.overRevLimiter && tuning.OverRevLimiter > 0)
			tuned.RevLimiter = (short)tuning.OverRevLimiter;
		return tuned;
	}

	/// <summary>
	/// A copy of the car's data with what its installed upgrades change (the car's figures, see
	/// PlayerCar.GetActiveUpgradesResult): the torque curve and its peak grown with the torque
	/// (the power follows from them), the mass, the tyres' grip and the shift delay; a car
	/// without upgrades keeps its own data.
	/// </summary>
	public static CarDetails WithUpgrades(PlayerCar playerCar)
	{
		CarDetails details = playerCar.Details;
		if (details == null || playerCar.ActiveUpgrades == null || playerCar.ActiveUpgrades.Values.All(units => units == null || units.Count == 0))
			return details;
		var stock = EVTELIX.Upgrades.UpgradeResult.For(playerCar.StockCar);
		var active = playerCar.GetActiveUpgradesResult();
		var upgraded = details.Clone();
		upgraded.MaxTorque = (short)Mathf.RoundToInt(details.MaxTorque * Ratio(active.Torque, stock.Torque));
		if (details.TorqueCurveSamples != null)
		{
			upgraded.TorqueCurveSamples = new List<TorqueCurveSample>();
			for (int i = 0; i < details.TorqueCurveSamples.Count; i++)
			{
				TorqueCurveSample sample = details.TorqueCurveSamples[i];
				float torque = i < active.TorqueCurve.Count && i < stock.TorqueCurve.Count ? Ratio(active.TorqueCurve[i].Torque, stock.TorqueCurve[i].Torque) : 1f;
				upgraded.TorqueCurveSamples.Add(new TorqueCurveSample { Rpm = sample.Rpm, Torque = (short)Mathf.RoundToInt(sample.Torque * torque) });
			}
		}
		upgraded.Mass = (short)Mathf.RoundToInt(details.Mass * Ratio(active.Weight, stock.Weight));
		upgraded.TyresFrontFrictionMultiplier = Mathf.RoundToInt(details.TyresFrontFrictionMultiplier * Ratio(active.Grip, stock.Grip));
		upgraded.TyresRearFrictionMultiplier = Mathf.RoundToInt(details.TyresRearFrictionMultiplier * Ratio(active.Grip, stock.Grip));
		upgraded.GearShiftingDelay = Mathf.RoundToInt(details.GearShiftingDelay * Ratio(active.ShiftTimeInMillis, stock.ShiftTimeInMillis));
		return upgraded;
	}

	private static float Ratio(float value, float stock)
	{
		return stock > 0f ? value / stock : 1f;
	}

	/// <summary>Grip and rolling friction of the road from the server's surface table; none leaves CarX's own.</summary>
	protected SurfaceDetails GetSurfaceDetails(Surface? surface)
	{
		SurfaceDetails details = null;
		if (surface.HasValue && settings.SurfaceConfig != null && settings.SurfaceConfig.Surfaces != null)
			settings.SurfaceConfig.Surfaces.TryGetValue(surface.Value, out details);
		return details;
	}
}
