using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The short-term leaderboard entry of the map: a GameEventModel with what the leaderboard asks
/// of the car and how the player stands (ShortTermLeaderboardEvent).
/// </summary>
public class GameShortTermEventModel : GameEventModel
{
	public ShortTermLeaderboardInfoModel ShortTermLeaderboardEvent { get; private set; }

	public GameShortTermEventModel()
	{
		ShortTermLeaderboardEvent = new ShortTermLeaderboardInfoModel();
	}

	/// <summary>
	/// The entry of a leaderboard that has ended, from the profile's final stats: the rank the
	/// player finished at.
	/// </summary>
	public GameShortTermEventModel(ShortTermLeaderboardStats stats) : base(EventType.SHORT_TERM_LEADERBOARD, false)
	{
		IsCompleted = true;
		IsRaceable = false;
		EventName = stats.EventLocalizedName != null ? stats.EventLocalizedName.ParseServerLocalization() : null;
		ShortTermLeaderboardEvent = new ShortTermLeaderboardInfoModel
		{
			YourPosition = stats.Rank,
			IsInTop = stats.IsInTop()
		};
	}

	/// <summary>
	/// The classes the event admits, and what the current car fails of it (the event's restriction
	/// error names one check and its values); the owned cars that pass are offered in its place.
	/// </summary>
	public override void UpdateData(GameEvent gameEvent)
	{
		base.UpdateData(gameEvent);

		var settings = DependencyInjector.Resolve<Settings>();
		var info = new ShortTermLeaderboardInfoModel();
		if (gameEvent.CarClassTierRestrictions != null)
		{
			info.CarClassesRequired = gameEvent.CarClassTierRestrictions.ToArray();
		}

		RestrictionError error = gameEvent.RestrictionError;
		List<int> values = error != null && error.Restrictions != null ? error.Restrictions : new List<int>();
		if (error != null)
		{
			switch (error.ErrorCode)
			{
				case RestrictionErrorCode.INVALID_CAR_CLASS_TIER:
					info.CarClassPassed = false;
					if (error.CarClassTierRestrictions != null)
						info.CarClassesRequired = error.CarClassTierRestrictions.ToArray();
					break;
				case RestrictionErrorCode.INVALID_CAR_MODEL:
					info.CarModelPassed = false;
					info.CarModelsRequired = values.ToArray();
					info.CarModelRestriction = string.Join(", ", values.Select(id => settings.Cars[id]).Where(car => car != null).Select(car => car.ModelName).ToArray());
					break;
				case RestrictionErrorCode.INVALID_CAR_MARK:
					info.CarBrandPassed = false;
					info.CarBrandsRequired = values.ToArray();
					info.CarBrandRestriction = string.Join(", ", settings.Cars.Where(car => values.Contains(car.BrandId)).Select(car => car.BrandName).Distinct().ToArray());
					break;
				case RestrictionErrorCode.INVALID_CAR_POTENTIAL_RANK:
					info.CarCPRRestricted = true;
					info.CarCPRPassed = false;
					info.CarCPRMin = values.Count > 0 ? values[0] : 0;
					info.CarCPRMax = values.Count > 1 ? values[1] : 0;
					break;
				case RestrictionErrorCode.INVALID_CAR_POWER:
					info.CarPowerRestricted = true;
					info.CarPowerPassed = false;
					info.CarPowerRestriction = string.Join("-", values.Select(v => v.ToString()).ToArray());
					break;
			}
			// A car the leaderboard does not admit races nothing; the briefing offers the cars that fit.
			IsRaceable = false;
		}

		CarClassTier[] classes = info.CarClassesRequired.Length > 0 ? info.CarClassesRequired : null;
		List<PlayerCar> partial = settings.Profile.PlayerCars.GetCarsMatchedClassTiers(classes);
		info.PartialApplicablePlayerCarIds = partial.Select(car => car.Id).ToArray();
		info.ExactApplicablePlayerCarIds = partial
			.Where(car => info.CarModelsRequired.Length == 0 || info.CarModelsRequired.Contains(car.CarId))
			.Where(car => info.CarBrandsRequired.Length == 0 || info.CarBrandsRequired.Contains(car.StockCar.BrandId))
			.Select(car => car.Id).ToArray();

		PlayerCar current = settings.Profile.PlayerCars.CurrentCar;
		PlayerCarRecords record = current != null ? current.GetRecord(Distance) : null;
		info.YourBestTime = record != null ? record.BestTime / 1000f : 0f;
		if (SelectedOpponent != null)
		{
			info.OpponentCarId = SelectedOpponent.CarId;
		}
		// Where the player stands in this leaderboard, once a race of it has placed the player.
		ShortTermLeaderboardStats stats = settings.Profile.ShortTermStats;
		if (stats != null && stats.EventId == gameEvent.Id)
		{
			info.YourPosition = stats.Rank;
			info.IsInTop = stats.IsInTop();
		}
		ShortTermLeaderboardEvent = info;
	}
}
