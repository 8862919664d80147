using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The drift leaderboard. The game's offline mode keeps it on the device: each racer's best free
/// drift total, best first; the player's row is the one with the profile's id.
/// </summary>
public partial class LeaderboardManager
{
	[Inject]
	private EVTELIX.Settings settings;

	/// <summary>
	/// Best totals (raw fixed point, as the tracker counts) by racer id.
	/// </summary>
	private readonly Dictionary<long, long> driftTotals = new Dictionary<long, long>();

	/// <summary>
	/// A free drift's total for the current player; only a better one than the kept one counts.
	/// </summary>
	public void AddDriftScore(long totalScore)
	{
		long id = settings.Profile.Id;
		long best;
		if (!driftTotals.TryGetValue(id, out best) || totalScore > best)
			driftTotals[id] = totalScore;
	}

	public void GetDriftLeaderBoard(Action<DriftLeaderboardResponse> onSuccess)
	{
		var top = new List<LeaderboardEntry>();
		LeaderboardEntry player = null;
		foreach (KeyValuePair<long, long> total in driftTotals.OrderByDescending(t => t.Value))
		{
			var entry = new LeaderboardEntry { UserId = total.Key, Rank = top.Count, TotalScore = total.Value };
			if (total.Key == settings.Profile.Id)
			{
				entry.Name = settings.Profile.Username;
				player = entry;
			}
			top.Add(entry);
		}
		var leaderboard = new DriftLeadeboard { TopEntries = top };
		if (player != null)
			leaderboard.PlayerEntry = player;
		onSuccess.Fire(new DriftLeaderboardResponse { Leaderboard = leaderboard });
	}
}
