using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The rankings screen the map's Rankings button opens over the map: the leaderboard of the
/// current car's class and tier over the quarter mile, as the leaderboard request answers it, with
/// the player's own row when the player is on it.
/// </summary>
public class VMLeaderboard : DeprecatedViewModelAbstract
{
	[Inject]
	private EVTELIX.Network.Client client;

	[Inject]
	private ErrorHandler errorHandler;

	private NDataLeaderboard contextLeaderboard;

	protected override void OnAwake()
	{
		contextLeaderboard = N2ORootContext.GetContext<NDataLeaderboard>();
		RootContext.SetContext(contextLeaderboard);
		contextLeaderboard.Entries.Clear();
		contextLeaderboard.Player = null;
		EVTELIX.PlayerCars.PlayerCar car = settings.Profile.PlayerCars.CurrentCar;
		var classAndTiers = new List<CarClassTierKey> { new CarClassTierKey { CarClass = car.Class, Tier = car.Tier } };
		errorHandler.Execute(onFailure => client.GetLeaderboard(Distance.DISTANCE_1_4, classAndTiers, car.CarId, Show, onFailure));
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}

	private void Show(LeaderboardResponse response)
	{
		foreach (LeaderboardEntry entry in response.Leaderboard.OrderBy(e => e.Rank))
		{
			var row = new NDataContextLeaderboardEntry(entry);
			contextLeaderboard.Entries.Add(row);
			if (entry.UserId == settings.Profile.Id)
			{
				contextLeaderboard.Player = row;
			}
		}
	}
}
