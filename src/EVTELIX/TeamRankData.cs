/*
 * Describes a team's league standing for display. GetTeamRank resolves the league, level, level
 * config, score thresholds and member cap from the league settings for a given rating. The
 * constructor then derives the rank text, the passive bonus and the two icon names from those
 * values. A fallback Bronze-one rank with zero thresholds covers missing settings or a missing
 * league map.
 */
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
  public class TeamRankData
  {
    public readonly TeamLeague League;
    public readonly TeamLeagueLevel Level;
    public readonly TeamLeagueLevelConfig Config;
    public readonly string Icon;
    public readonly string SpriteIcon;
    public readonly int CurrentRankScore, PassedRankScore, NextRankScore;
    public readonly string RankString;
    public readonly int MaxMembers;
    public readonly int PassiveBonusInPercent;

    public TeamRankData(TeamLeague league, TeamLeagueLevel level, TeamLeagueLevelConfig config,
                        int current, int passed, int next, int maxMembers)
    {
      League = league;
      Level = level;
      Config = config;
      CurrentRankScore = current;
      PassedRankScore = passed;
      NextRankScore = next;
      MaxMembers = maxMembers;
      // For example, a current score of 1200 and a next threshold of 1500 give "1200/1500".
      RankString = CurrentRankScore + "/" + NextRankScore;
      // Without a level config, the bonus is 0, as in the fallback rank.
      PassiveBonusInPercent = Config != null ? Config.PassiveBonusInPercent : 0;

      string leagueString = League.ToString().ToTitleCase();
      // BLACK never gets a level suffix. Other leagues get "-1", "-2" or "-3" only for those three
      // levels. For example, a league title-cased to "Gold" at level TWO yields "Team_Rank_Gold-2"
      // and "TeamRank-Gold-2".
      if (League != TeamLeague.BLACK)
      {
        switch (Level)
        {
          case TeamLeagueLevel.ONE:
            leagueString = leagueString + "-1";
            break;
          case TeamLeagueLevel.TWO:
            leagueString = leagueString + "-2";
            break;
          case TeamLeagueLevel.THREE:
            leagueString = leagueString + "-3";
            break;
        }
      }

      Icon = "Team_Rank_" + leagueString;
      SpriteIcon = "TeamRank-" + leagueString;
    }

    public static TeamRankData GetTeamRank(int teamRating, Settings settings)
    {
      if (settings != null)
      {
        var map = settings.Config.TeamLeagues;
        if (map != null)
        {
          var passed = map.GetPassedRating(teamRating);
          var next = map.GetNextRating(teamRating);
          TeamLeague currentLeague = map.GetLeague(teamRating);
          TeamLeagueLevel currentLevel = map.GetLeagueLevel(teamRating);
          TeamLeagueLevelConfig config = map.GetLeagueLevelConfig(teamRating);
          return new TeamRankData(currentLeague, currentLevel, config, teamRating, passed, next,
                                  settings.Config.GetTeamMaxMembers(currentLeague, currentLevel));
        }
      }
      // Reached when settings or the league map is null.
      return new TeamRankData(TeamLeague.BRONZE, TeamLeagueLevel.ONE, null, teamRating, 0, 0, 0);
    }
  }
}
