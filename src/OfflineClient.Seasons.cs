using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The offline mode's seasons: one each calendar month (UTC), numbered from January 2020 on; the
/// first three places win gold. The standings hold the season's other racers, made up as the
/// market's other racers are (the same names and points for a season each time), ranked by their
/// points with the player among them; offline no race pays season points, so the player has none.
/// </summary>
public partial class OfflineClient
{
    private static readonly DateTime FirstSeasonStart = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private static readonly int[] PlacePremiumFunds = { 100, 50, 25 };

    private const int SeasonRacers = 9;

    public override void SeasonStatus(Action<SeasonStatusResponse> onSuccess, Action<Exception> onFailure)
    {
        DateTime now = settings_.CurrentServerTime.ToUniversalTime();
        int seasonId = (now.Year - FirstSeasonStart.Year) * 12 + now.Month - FirstSeasonStart.Month + 1;
        onSuccess(new SeasonStatusResponse { Season = OfflineSeason(seasonId) });
    }

    public override void GetSeasonLeaderboard(int seasonId, Action<SeasonLeaderboardResponse> onSuccess, Action<Exception> onFailure)
    {
        Season season = OfflineSeason(seasonId);
        var player = new LeaderboardEntry { UserId = settings_.Profile.Id, Name = settings_.Profile.Username, SeasonPoints = 0 };
        var random = new Random(seasonId);
        var entries = new List<LeaderboardEntry> { player };
        for (int i = 1; i <= SeasonRacers; i++)
        {
            entries.Add(new LeaderboardEntry { UserId = -i, Name = "Racer " + i, SeasonPoints = random.Next(1, 1000) });
        }
        entries.Sort((a, b) => b.SeasonPoints.CompareTo(a.SeasonPoints));
        for (int i = 0; i < entries.Count; i++)
        {
            entries[i].Rank = i + 1;
        }
        onSuccess(new SeasonLeaderboardResponse
        {
            SeasonNumber = season.SeasonNumber,
            ActiveInterval = season.ActiveInterval,
            PlacePrizes = season.PlacePrizes,
            Leaderboard = new SeasonLeaderboard { Player = player, Leaderboard = entries }
        });
    }

    /// <summary>
    /// Season seasonId (from 1): its month, its prizes, and the season before it.
    /// </summary>
    private static Season OfflineSeason(int seasonId)
    {
        DateTime start = FirstSeasonStart.AddMonths(seasonId - 1);
        var season = new Season
        {
            SeasonId = seasonId,
            SeasonNumber = seasonId,
            ActiveInterval = new UnixTimeInterval { Starts = start.ToUnixTimestamp(), Ends = start.AddMonths(1).ToUnixTimestamp() },
            PlacePrizes = new List<PlacePrize>()
        };
        for (int place = 1; place <= PlacePremiumFunds.Length; place++)
        {
            season.PlacePrizes.Add(new PlacePrize { Place = place, Prize = new Prize { PremiumFunds = PlacePremiumFunds[place - 1] } });
        }
        if (seasonId > 1)
        {
            season.PreviousSeasonId = seasonId - 1;
            season.PreviousSeasonNumber = seasonId - 1;
        }
        return season;
    }
}
