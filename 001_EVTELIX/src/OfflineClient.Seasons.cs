using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The offline mode's seasons: one each calendar month (UTC), numbered from January 2020 on; the
/// first three places win gold. The device knows only its own racer, so the standings hold the
/// player alone.
/// </summary>
public partial class OfflineClient
{
    private static readonly DateTime FirstSeasonStart = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private static readonly int[] PlacePremiumFunds = { 100, 50, 25 };

    public override void SeasonStatus(Action<SeasonStatusResponse> onSuccess, Action<Exception> onFailure)
    {
        DateTime now = settings_.CurrentServerTime.ToUniversalTime();
        int seasonId = (now.Year - FirstSeasonStart.Year) * 12 + now.Month - FirstSeasonStart.Month + 1;
        onSuccess(new SeasonStatusResponse { Season = OfflineSeason(seasonId) });
    }

    public override void GetSeasonLeaderboard(int seasonId, Action<SeasonLeaderboardResponse> onSuccess, Action<Exception> onFailure)
    {
        Season season = OfflineSeason(seasonId);
        var player = new LeaderboardEntry { UserId = settings_.Profile.Id, Rank = 1, Name = settings_.Profile.Username, SeasonPoints = 0 };
        onSuccess(new SeasonLeaderboardResponse
        {
            SeasonNumber = season.SeasonNumber,
            ActiveInterval = season.ActiveInterval,
            PlacePrizes = season.PlacePrizes,
            Leaderboard = new SeasonLeaderboard { Player = player, Leaderboard = new List<LeaderboardEntry> { player } }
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
