using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The server's game config as the client keeps it in Settings.Config: the parts' configs
	/// (teams, crew, VIP, market, drift, surfaces, ...), limits and counts, the achievement levels
	/// and the shop's car marks. A part the server has not sent is null.
	/// </summary>
	public class Config
	{
		public TeamConfig TeamConfig { get; set; }

		public CrewRacerConfig CrewRacerConfig { get; set; }

		public VipConfig VipConfig { get; set; }

		public RealtimeConnectionConfig RealtimeConnectionConfig { get; set; }

		public SuspensionTuningConfig SuspensionTuningConfig { get; set; }

		public AntiCheatConfig AntiCheatConfig { get; set; }

		public MarketConfig MarketConfig { get; set; }

		public SpecialAppearanceConfig SpecialAppearanceConfig { get; set; }

		public TuringTestConfig TuringTest { get; set; }

		public NetworkConfig Network { get; set; }

		public DriftConfig DriftConfig { get; set; }

		public SurfaceConfig SurfaceConfig { get; set; }

		public List<ClanRank> ClanRanks { get; set; }

		/// <summary>
		/// What the first like or follow of the game's page on each network pays.
		/// </summary>
		public Dictionary<SocialNetwork, Price> SocialNetworkLikeRewards { get; set; }

		/// <summary>
		/// The racer leagues: the racer rating each level of each league starts at (Ranks).
		/// </summary>
		public Dictionary<PlayerLeague, Dictionary<PlayerLeagueLevel, int>> PlayerLeagues { get; set; }

		/// <summary>
		/// How many boosters and consumables of each kind a profile may hold.
		/// </summary>
		public Dictionary<CarBooster, int> CarBoosterLimits { get; set; }

		public Dictionary<Consumable, int> ConsumableLimits { get; set; }

		/// <summary>
		/// Races after which the rate-us popup and the join-a-team popup show.
		/// </summary>
		public int RatePopupPerRaceCount { get; set; }

		public int JoinTeamPopupPerRaceCount { get; set; }

		/// <summary>
		/// Manager races a profile gets before they cost.
		/// </summary>
		public int FreeManagerRacesLimit { get; set; }

		public int TeamTournamentWinsCountThreshold { get; set; }

		/// <summary>
		/// The achievement levels of every table version the server keeps.
		/// </summary>
		public List<AchievementLevel> AchievementLevels { get; set; }

		/// <summary>
		/// Ids of the stock cars the shop shows out of stock, back in stock, new, or only for iOS.
		/// </summary>
		public List<int> OutOfStockCars { get; set; }

		public List<int> InStockMarkedCars { get; set; }

		public List<int> NewCars { get; set; }

		public List<int> ExclusiveIosCars { get; set; }

		/// <summary>
		/// The team leagues over TeamConfig's levels, or null without a TeamConfig.
		/// </summary>
		public TeamLeagues TeamLeagues
		{
			get { return TeamConfig != null && TeamConfig.Entries != null ? new TeamLeagues(TeamConfig.Entries) : null; }
		}

		/// <summary>
		/// How many members a team of this league and level may have; 0 when the config has no
		/// such level.
		/// </summary>
		public int GetTeamMaxMembers(TeamLeague league, TeamLeagueLevel level)
		{
			TeamLeagueLevelConfig config = TeamLeagues.GetConfig(TeamConfig, league, level);
			return config != null ? config.MaxMembers : 0;
		}

		/// <summary>
		/// The entry of this level in the achievement table of this version. A table version
		/// carries only the levels it changed, so a level missing from it comes from the latest
		/// older version; null when no version up to this one has the level.
		/// </summary>
		public AchievementLevel GetAchievementLevel(int level, int version)
		{
			if (AchievementLevels == null)
				return null;
			return AchievementLevels.Where(l => l.Level == level && l.Version <= version)
				.OrderByDescending(l => l.Version).FirstOrDefault();
		}

		/// <summary>
		/// Which achievement level unlocks each car in the table of this version: car id to
		/// level. A car unlocked by several levels takes the lowest.
		/// </summary>
		public Dictionary<int, int> CarsUnlocksByAchievementLevels(int version)
		{
			var unlocks = new Dictionary<int, int>();
			if (AchievementLevels == null)
				return unlocks;
			foreach (int level in AchievementLevels.Select(l => l.Level).Distinct())
			{
				AchievementLevel entry = GetAchievementLevel(level, version);
				if (entry == null || entry.UnlockCars == null)
					continue;
				foreach (int carId in entry.UnlockCars)
				{
					int known;
					if (!unlocks.TryGetValue(carId, out known) || level < known)
						unlocks[carId] = level;
				}
			}
			return unlocks;
		}

		public bool IsOutOfStock(Cars.Car car)
		{
			return Contains(OutOfStockCars, car);
		}

		public bool IsInStockMarked(Cars.Car car)
		{
			return Contains(InStockMarkedCars, car);
		}

		public bool IsNew(Cars.Car car)
		{
			return Contains(NewCars, car);
		}

		public bool IsExclusiveIos(Cars.Car car)
		{
			return Contains(ExclusiveIosCars, car);
		}

		private static bool Contains(List<int> carIds, Cars.Car car)
		{
			return carIds != null && car != null && carIds.Contains(car.Id);
		}
	}
}
