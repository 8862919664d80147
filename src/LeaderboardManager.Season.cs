using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The season standings, kept per season once asked for.
/// </summary>
public partial class LeaderboardManager
{
	[Inject]
	private EVTELIX.Network.Client seasonClient;

	private readonly Dictionary<int, SeasonLeaderboardResponse> seasonLeaderboards = new Dictionary<int, SeasonLeaderboardResponse>();

	/// <summary>
	/// The standings of the season seasonId. Without forceRefresh standings asked for before are
	/// served from the cache (onSuccess's second argument is then true); with it the server is
	/// asked again. A failed request ends in onFailure.
	/// </summary>
	public void GetSeasonStandingLeaderboard(int seasonId, Action<SeasonLeaderboardResponse, bool> onSuccess, Action onFailure, bool forceRefresh)
	{
		SeasonLeaderboardResponse cached;
		if (!forceRefresh && seasonLeaderboards.TryGetValue(seasonId, out cached))
		{
			onSuccess.Fire(cached, true);
			return;
		}
		seasonClient.GetSeasonLeaderboard(seasonId, response =>
		{
			seasonLeaderboards[seasonId] = response;
			onSuccess.Fire(response, false);
		}, e => onFailure.Fire());
	}
}
