using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

/// <summary>
/// The realtime drift race against the opponent DriftSearchOpponentManager found: the race that
/// DriftRealtimeGameManager matched (track, start point, bonus points, time), started and ended
/// through it with the race's token. The opponent's car drives beside the player's on pedals alone;
/// the server's result says who won and what the race paid.
/// </summary>
public class RealtimeDriftRace : TwoCarDriftRace
{
	[Inject]
	protected DriftRealtimeGameManager realtimeGameManager;

	protected override void InitRace()
	{
		DriftRealtimeRace race = realtimeGameManager.SearchResponse.Race;
		CreatePlayerCar();
		CreateOpponentCar(race.Opponent);
		CreateOpponentController();
		realtimeGameManager.SendStartRequest(response =>
		{
			StartRace(driftManager.GetScene(race.RaceTrack), driftManager.RaceConfig, race.RaceTime / network_driftConstants.SECS_TO_MILLISECS, race.StartPointId, race.BonusPoints, race.Token);
		}, LoadLobby);
	}

	protected override void CreateOpponentController()
	{
		opponentController = new DriftCarController(opponentCar, opponentCar.gameObject.AddComponent<DriftHudAutoAcceleration>());
	}

	protected override void PrePhysicsUpdate()
	{
		base.PrePhysicsUpdate();
		if (opponentController != null)
			opponentController.FixedTick();
	}

	/// <summary>
	/// The player's drive (its tracking points) and total go to the server, which answers with the
	/// result; the opponent's total stands in its statistics' time.
	/// </summary>
	protected override void SendEndRace()
	{
		var details = new DriftRaceDetails
		{
			TrackingPoints = tracker.GetTrackingPoints(),
			TotalScore = (int)tracker.GetTotalScore(),
			RaceTrack = Env.raceTrack
		};
		realtimeGameManager.SendRaceEndRequest(details, false, response =>
		{
			DriftRealtimeResult result = response.Result;
			if (result.OpponentRaceDetails != null)
				opponentGame.RaceDetails.RaceTime = result.OpponentRaceDetails.TotalScore;
			OnRaceEndSuccess(EventType.Drift, null, new RaceResult { Win = result.Win, Awards = result.Awards });
		}, exception => LoadLobby());
	}
}
