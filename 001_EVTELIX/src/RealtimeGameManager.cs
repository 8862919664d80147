using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The realtime race the older map screen starts (the RTP race): the request names the player's
/// current car, and the race the server starts is kept.
/// </summary>
public class RealtimeGameManager
{
	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private Client client;

	[Inject]
	private UIManager uiManager;

	public RTPRace Race { get; private set; }

	public void StartRealtimeRequest(Operation operation)
	{
		var playerCar = settings.Profile.PlayerCars.CurrentCar;
		var request = new RTPRaceStartRequest { ProfileVersion = settings.Profile.Version, PlayerCarId = playerCar.Id, PlayerCarVersion = playerCar.Version };
		client.Send<RTPRaceStartRequest, RTPRaceStartResponse>(operation, request, response =>
		{
			if (response.__isset.error)
				uiManager.Alert.Error("realtimeRaceStartFailed");
			else
				Race = response.Race;
		}, exception => { });
	}
}
