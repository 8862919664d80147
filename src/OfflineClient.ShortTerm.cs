using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// OfflineClient's short-term leaderboard: the event's other racers are made up as the season's
/// are (the same times, 10 to 20 seconds, for an event each time), and a finished race of the
/// event places the player's time among them in the profile's stats, which keep the best place
/// the player has made in the event; the first three places win cash.
/// </summary>
public partial class OfflineClient
{
	private const int ShortTermRacers = 9;

	private static readonly int[] ShortTermPlaceFunds = { 3000, 2000, 1000 };

	/// <summary>
	/// A finished race of any event keeps the car's best time over its distance, as the server's
	/// profile change carries it (the event briefings' best time).
	/// </summary>
	private void RecordCarBestTime(GameEvent gameEvent, int raceTime)
	{
		if (raceTime <= 0)
		{
			return;
		}
		var car = settings_.Profile.PlayerCars.CurrentCar.ThriftPlayerCar;
		PlayerCarRecords record = settings_.Profile.PlayerCars.CurrentCar.GetRecord(gameEvent.CurrentDistance) ?? new PlayerCarRecords();
		record.BestTime = record.__isset.bestTime ? Math.Min(record.BestTime, raceTime) : raceTime;
		car.Records = car.Records ?? new Dictionary<Distance, PlayerCarRecords>();
		car.Records[gameEvent.CurrentDistance] = record;
	}

	private void RecordShortTermRace(GameEvent gameEvent, int raceTime)
	{
		ShortTermLeaderboardStats stats = settings_.Profile.ShortTermStats;
		if (gameEvent.Type != EventType.SHORT_TERM_LEADERBOARD || raceTime <= 0)
		{
			return;
		}
		var random = new Random(gameEvent.Id);
		int rank = Enumerable.Range(0, ShortTermRacers).Count(i => random.Next(10000, 20000) < raceTime) + 1;
		if (stats != null && stats.EventId == gameEvent.Id)
		{
			rank = Math.Min(rank, stats.Rank);
		}
		settings_.Profile.ShortTermStats = new ShortTermLeaderboardStats
		{
			EventId = gameEvent.Id,
			EventLocalizedName = new Variant { Value_string = EventType.SHORT_TERM_LEADERBOARD.ToString() },
			Rank = rank,
			PlacePrizes = ShortTermPlaceFunds.Select((funds, i) => new PlacePrize { Place = i + 1, Prize = new Prize { Funds = funds } }).ToList()
		};
	}
}
