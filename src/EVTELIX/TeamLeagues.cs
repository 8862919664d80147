using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The team leagues of the config as one ladder: every league level in the order of the rating
	/// it starts at. A team's rating puts it on the highest level whose MinRating it has reached
	/// (the lowest level when it has reached none).
	/// </summary>
	public class TeamLeagues
	{
		private struct Step
		{
			public TeamLeague League;
			public TeamLeagueLevel Level;
			public TeamLeagueLevelConfig Config;
		}

		private readonly List<Step> steps;

		public TeamLeagues(Dictionary<TeamLeague, Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig>> entries)
		{
			steps = (from league in entries
			         where league.Value != null
			         from level in league.Value
			         where level.Value != null
			         orderby level.Value.MinRating, league.Key, level.Key
			         select new Step { League = league.Key, Level = level.Key, Config = level.Value }).ToList();
		}

		/// <summary>
		/// The config of this league and level in teamConfig, or null.
		/// </summary>
		public static TeamLeagueLevelConfig GetConfig(TeamConfig teamConfig, TeamLeague league, TeamLeagueLevel level)
		{
			Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig> levels;
			TeamLeagueLevelConfig config;
			if (teamConfig == null || teamConfig.Entries == null || !teamConfig.Entries.TryGetValue(league, out levels) || levels == null)
				return null;
			return levels.TryGetValue(level, out config) ? config : null;
		}

		private int IndexOf(int rating)
		{
			int index = 0;
			for (int i = 1; i < steps.Count; i++)
			{
				if (rating >= steps[i].Config.MinRating)
					index = i;
			}
			return index;
		}

		public TeamLeague GetLeague(int rating)
		{
			return steps.Count > 0 ? steps[IndexOf(rating)].League : TeamLeague.BRONZE;
		}

		public TeamLeagueLevel GetLeagueLevel(int rating)
		{
			return steps.Count > 0 ? steps[IndexOf(rating)].Level : TeamLeagueLevel.ONE;
		}

		public TeamLeagueLevelConfig GetLeagueLevelConfig(int rating)
		{
			return steps.Count > 0 ? steps[IndexOf(rating)].Config : null;
		}

		/// <summary>
		/// The rating the team's level starts at.
		/// </summary>
		public int GetPassedRating(int rating)
		{
			return steps.Count > 0 ? steps[IndexOf(rating)].Config.MinRating : 0;
		}

		/// <summary>
		/// The rating the next level starts at; on the top level, the top level's own.
		/// </summary>
		public int GetNextRating(int rating)
		{
			if (steps.Count == 0)
				return 0;
			int index = IndexOf(rating);
			return steps[index + 1 < steps.Count ? index + 1 : index].Config.MinRating;
		}
	}
}
