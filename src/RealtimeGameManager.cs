using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Joins a realtime race with the current car: the start request names the profile and car
/// versions the player races with, and the server answers with the race.
/// </summary>
public class RealtimeGameManager
{
	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private Client client;

	/// <summary>
	/// The race the last start request joined; null until the server has answered.
	/// </summary>
	public RTPRace Race { get; private set; }

	public void StartRealtimeRequest(Operation operation)
	{
		var car = settings.Profile.PlayerCars.CurrentCar;
		var request = new RTPRaceStartRequest
		{
			ProfileVersion = settings.Profile.Version,
			PlayerCarId = car.Id,
			PlayerCarVersion = car.Version
		};
		client.Send<RTPRaceStartRequest, RTPRaceStartResponse>(operation, request, response => Race = response.Race);
	}
}
