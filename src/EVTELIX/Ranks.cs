using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

namespace EVTELIX
{
	/// <summary>
	/// Racer and team ranks. A racer's rank comes from the racer rating of a car class level: the
	/// highest league level of Config.PlayerLeagues whose start rating it has reached (the lowest
	/// level when it has reached none, BRONZE ONE without that config). A team's comes from
	/// TeamRankData.
	/// </summary>
	public static class Ranks
	{
		private struct Step
		{
			public PlayerLeague League;
			public PlayerLeagueLevel Level;
			public int MinRating;
		}

		private static Settings Settings
		{
			get { return DependencyInjector.Resolve<Settings>(); }
		}

		private static List<Step> GetSteps(Settings settings)
		{
			var leagues = settings != null && settings.Config != null ? settings.Config.PlayerLeagues : null;
			if (leagues == null)
				return new List<Step>();
			return (from league in leagues
			        where league.Value != null
			        from level in league.Value
			        orderby level.Value, league.Key, level.Key
			        select new Step { League = league.Key, Level = level.Key, MinRating = level.Value }).ToList();
		}

		public static UserRankData GetUserRank(Settings settings, CarClassLevel carClassLevel, int racerRating)
		{
			var steps = GetSteps(settings);
			if (steps.Count == 0)
				return new UserRankData(carClassLevel, PlayerLeague.BRONZE, PlayerLeagueLevel.ONE, racerRating, 0, 0);
			int index = 0;
			for (int i = 1; i < steps.Count; i++)
			{
				if (racerRating >= steps[i].MinRating)
					index = i;
			}
			int next = steps[index + 1 < steps.Count ? index + 1 : index].MinRating;
			return new UserRankData(carClassLevel, steps[index].League, steps[index].Level, racerRating, steps[index].MinRating, next);
		}

		public static UserRankData GetUserRank(CarClassLevel carClassLevel, int racerRating)
		{
			return GetUserRank(Settings, carClassLevel, racerRating);
		}

		public static UserRankData GetUserRank(Settings settings, PlayerCar car, int racerRating)
		{
			return GetUserRank(settings, car.CarClassTier.ToCarClassLevel(), racerRating);
		}

		public static UserRankData GetUserRank(PlayerCar car, int racerRating)
		{
			return GetUserRank(Settings, car, racerRating);
		}

		/// <summary>
		/// The rank of the profile's current car's class level; null without a current car.
		/// </summary>
		public static UserRankData GetUserRank(Profile profile)
		{
			var car = profile.PlayerCars.CurrentCar;
			if (car == null)
				return null;
			var level = car.CarClassTier.ToCarClassLevel();
			int rating = 0;
			if (profile.RacerRating != null)
				profile.RacerRating.TryGetValue(level, out rating);
			return GetUserRank(Settings, level, rating);
		}

		/// <summary>
		/// An opponent's rank from its car's class level; null when the car is not in the config.
		/// </summary>
		public static UserRankData GetUserRank(OpponentCar car, int racerRating)
		{
			Cars.Car stockCar = GetStockCar(car);
			return stockCar != null ? GetUserRank(Settings, network_commonConstants.CAR_CLASS_LEVELS[stockCar.Tier][stockCar.Class], racerRating) : null;
		}

		public static string GetUserRankIconName(UserRankData rank)
		{
			return LeagueLevelRating.GetUserRankIconName(rank.League, rank.Level);
		}

		/// <summary>
		/// The badge of a league's first level.
		/// </summary>
		public static string GetUserRankIconName(PlayerLeague league)
		{
			return LeagueLevelRating.GetUserRankIconName(league, PlayerLeagueLevel.ONE);
		}

		/// <summary>
		/// The model name of an opponent's car, or "" when the car is not in the config.
		/// </summary>
		public static string GetCarName(OpponentCar car)
		{
			Cars.Car stockCar = GetStockCar(car);
			return stockCar != null ? stockCar.ModelName : string.Empty;
		}

		public static TeamRankData GetTeamRank(int teamRating, Settings settings)
		{
			return TeamRankData.GetTeamRank(teamRating, settings);
		}

		private static Cars.Car GetStockCar(OpponentCar car)
		{
			return car != null && Settings.Cars != null ? Settings.Cars[car.CarId] : null;
		}
	}
}
