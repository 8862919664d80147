using System.Collections;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The realtime drag race (REALTIME_BET) against the opponent the search found: a bot replays
/// its recorded game. The race is started and ended through DragRealtimeGameManager with the
/// matched race's token.
/// </summary>
public class RaceRealTime : TwoCarRace
{
	[Inject]
	private DragRealtimeGameManager realtimeGameManager;

	private RealtimeRace race;

	protected override Distance GetDistance()
	{
		return race.Distance;
	}

	/// <summary>
	/// The matched race is read once the start is answered: offline, a race loaded with no search
	/// before it gets its bot then.
	/// </summary>
	protected override void InitRace()
	{
		base.InitRace();
		realtimeGameManager.SendStartRequest(response =>
		{
			race = realtimeGameManager.SearchResponse.Race;
			PlayerCar = settings.Profile.PlayerCars.CurrentCar;
			PlayerCarGearboxTuning = PlayerCar.ActiveTuning;
			OpponentGame = race.Opponent;
			OpponentCar = new PlayerCar(settings.Cars, OpponentGame.OpponentCar);
			Token = race.Token;
			StartRace();
		}, LoadLobby);
	}

	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		ReportFinishWithEvent(finishCar, time);
	}

	protected override IEnumerator WaitAndReportRaceEnd(float time)
	{
		yield return base.WaitAndReportRaceEnd(time);
		if (!RaceInterrupted)
		{
			FinishRace(time);
		}
	}

	/// <summary>
	/// The server's result decides the winner when it says; else the player wins with a clean
	/// finish before the opponent.
	/// </summary>
	protected override void SendEndRace()
	{
		bool win = SettleOpponentGame(OpponentGame);
		realtimeGameManager.SendRaceEndRequest(RaceDetails, false, response =>
		{
			SimpleRealtimeResult result = response.Result;
			PlayerStatistics.Winner = result.__isset.win ? result.Win : win;
			PlayerStatistics.Awards = result.Awards;
			OnRaceEndSuccess(EventType.REALTIME_BET, PlayerStatistics.Winner, null);
		}, exception => LoadLobby());
	}

	protected override void OpenResultView()
	{
		ShowResultScreen((int)EventType.REALTIME_BET);
		SetAvatarsForRaceResult();
	}

	/// <summary>
	/// Leaves the realtime race: the manager stops, the scene is cleared, then onCleaned.
	/// </summary>
	public void FullClean(System.Action onCleaned)
	{
		realtimeGameManager.Stop();
		ClearRaceScene(onCleaned);
	}
}
