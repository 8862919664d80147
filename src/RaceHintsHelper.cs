using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Picks the hint the result screen shows after a lost drag race: the first thing, in order, that
/// most likely cost the race. Each id is a localization key.
/// </summary>
public class RaceHintsHelper
{
	/// <summary>
	/// Wheel slip over this many ticks counts as too much.
	/// </summary>
	private const int MAX_WHEEL_SLIP_TICKS = 100;

	private Settings Settings
	{
		get { return DependencyInjector.Resolve<Settings>(); }
	}

	public string GetHintId(EVTELIX.PlayerCars.PlayerCar car, RaceDetails race)
	{
		EVTELIX.Profile profile = Settings.Profile;
		if (car.EngineBlown)
			return "EngineBlown";
		if (race.StartQuality == Quality.POOR || race.StartQuality == Quality.BAD)
			return "BadLaunch";
		if (race.GearQuality != null && race.GearQuality.Any(q => q != Quality.PERFECT && q != Quality.GOOD))
			return "ImpreciseShifting";
		if (car.Details != null && car.Details.NitroDurationInMillis > 0 && car.Details.NitroTorqueBonus > 0 && !race.__isset.nitroStart)
			return profile.GetCrewMember(CrewSpeciality.RACER) != null ? "UnusedNitroWithTestDriver" : "UnusedNitroWithoutTestDriver";
		if (race.WheelSlipTicks > MAX_WHEEL_SLIP_TICKS)
			return "TooMuchWheelSlipping";
		if (profile.Locks.UnlockedContent.Contains(UnlockableContent.UPGRADE_OBSOLETE))
		{
			Price price = CheapestUpgradePrice(car);
			if (price != null)
				return "UpgradeRequired" + (!HasConsumables(profile, price) ? "NotEnoughConsumables"
					: profile.Funds >= price.Amount && profile.PremiumFunds >= price.PremiumAmount ? "EnoughFunds" : "NotEnoughFunds");
		}
		if (profile.Locks.UnlockedContent.Contains(UnlockableContent.GEARBOX_TUNING) && car.ActiveTuning == null)
			return "TuningRequired";
		if (profile.Locks.UnlockedContent.Contains(UnlockableContent.OVERREV_LIMITER) && car.ActiveTuning != null && !car.ActiveTuning.__isset.overRevLimiter)
			return "RevLimiterTuningRequired";
		return "RaceHintGeneric";
	}

	/// <summary>
	/// The cheapest install price (basic blueprint) among the stock car's engine upgrades, or null
	/// when it has none.
	/// </summary>
	private static Price CheapestUpgradePrice(EVTELIX.PlayerCars.PlayerCar car)
	{
		EVTELIX.Network.Thrift.Model.Upgrades upgrades = car.StockCar.Upgrades;
		if (upgrades == null || upgrades.Engine == null)
			return null;
		UpgradeAssembly engine = upgrades.Engine;
		return new[] { engine.Unit_1, engine.Unit_2, engine.Unit_3, engine.Unit_4, engine.Unit_5 }
			.Where(u => u != null && u.InstallPrice != null && u.InstallPrice.ContainsKey(UpgradeBlueprintType.WHITE))
			.Select(u => u.InstallPrice[UpgradeBlueprintType.WHITE])
			.OrderBy(p => p.Amount)
			.FirstOrDefault();
	}

	private static bool HasConsumables(EVTELIX.Profile profile, Price price)
	{
		if (price.Consumables == null)
			return true;
		return price.Consumables.All(c => profile.GetConsumable(c.Key) >= c.Value);
	}
}
