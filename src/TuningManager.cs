using System;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using Debug = UnityEngine.Debug;

/// <summary>
/// The gearbox tuning of the current car as the tuning panel edits it: the stock tuning, the one
/// the car had when editing began (its active tuning, else the stock one), the edited one, which
/// parts of the tuning the player has unlocked, and saving the edited tuning as the car's active
/// one. Switching to another car starts over from that car's tuning.
/// </summary>
public class TuningManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private CarUpgradesManager carUpgradesManager;

	private long carId = -1;
	private GearboxTuning tuningOnStart;
	private GearboxTuning tuningCurrent;

	private PlayerCar Car
	{
		get
		{
			PlayerCar car = settings.Profile.PlayerCars.CurrentCar;
			if (car.Id != carId)
			{
				carId = car.Id;
				tuningOnStart = (car.ActiveTuning ?? car.StockTuning).Clone();
				tuningCurrent = tuningOnStart.Clone();
			}
			return car;
		}
	}

	public GearboxTuning TuningStock
	{
		get { return Car.StockTuning; }
	}

	public GearboxTuning TuningOnStart
	{
		get { return Car != null ? tuningOnStart : null; }
	}

	/// <summary>
	/// Setting takes a copy, so editing the current tuning in place never changes the tuning it was
	/// set from (the start or stock one).
	/// </summary>
	public GearboxTuning TuningCurrent
	{
		get { return Car != null ? tuningCurrent : null; }
		set
		{
			if (Car != null)
				tuningCurrent = value.Clone();
		}
	}

	public bool OverRevUnlocked
	{
		get { return settings.Profile.Locks.IsUnlocked(UnlockableContent.OVERREV_LIMITER); }
	}

	public bool AdvancedUnlocked
	{
		get { return settings.Profile.Locks.IsUnlocked(UnlockableContent.GEARBOX_TUNING_ADVANCED); }
	}

	/// <summary>
	/// Suspension can be tuned once the car has a suspension tuning upgrade fitted.
	/// </summary>
	public bool SuspensionUnlocked
	{
		get
		{
			PlayerCar car = Car;
			return Enum.GetValues(typeof(SuspensionTuningType)).Cast<SuspensionTuningType>().Any(type => car.GetActiveSuspensionUpgrade(type) != null);
		}
	}

	/// <summary>
	/// Saves the edited tuning as the car's active one; once saved it is the tuning editing starts
	/// from.
	/// </summary>
	public void Save(Action onSuccess)
	{
		GearboxTuning saved = TuningCurrent.Clone();
		carUpgradesManager.SaveActiveTuning(Car, saved, () =>
		{
			tuningOnStart = saved.Clone();
			onSuccess.Fire();
		}, exception => Debug.LogException(exception));
	}
}
