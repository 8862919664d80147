using System.Collections;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The drag race of a map event (career, training, tournaments...): the event's next race is
/// started on the server, the player races the recorded opponent game it sends, and the result
/// goes back to the server before the result screens show it.
/// </summary>
public class GameEventRace : TwoCarRace
{
	[Inject]
	private GameEventManager gameEventManager;

	[Inject]
	private FlurryEvents flurryEvents;

	private GameEvent gameEvent;

	protected override Distance GetDistance()
	{
		return gameEvent.CurrentDistance;
	}

	/// <summary>
	/// The event the player chose on the map, else the one of the type raced last.
	/// </summary>
	protected override void InitRace()
	{
		base.InitRace();
		PlayerCar = settings.Profile.PlayerCars.CurrentCar;
		PlayerCarGearboxTuning = PlayerCar.ActiveTuning;
		gameEvent = PlayerCar.GetMapSelectedGameEvent() ?? PlayerCar.FindEventByType((EventType)settings.Profile.CrossSessionData.LastPlayedEventType);
		gameEventManager.StartRace(gameEvent, OnRaceStarted, LoadLobby);
	}

	private void OnRaceStarted()
	{
		RaceStartResponse response = gameEvent.RaceStartResponse;
		OpponentGame = response.OpponentGame;
		OpponentCar = new PlayerCar(settings.Cars, OpponentGame.OpponentCar);
		CrashCost = response.RepairCost;
		MaintenanceCost = response.MaintenanceCost;
		StartRace();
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
	/// The opponent's time is the one it made here (its recorded one when it has not finished);
	/// the player wins with a clean finish before it.
	/// </summary>
	protected override void SendEndRace()
	{
		bool win = SettleOpponentGame(OpponentGame);
		bool cheatWin = Env.PlayerController.CheatWin.HasValue && Env.PlayerController.CheatWin.Value;
		gameEventManager.EndRace(gameEvent, RaceDetails, () =>
		{
			PlayerStatistics.Winner = win || cheatWin;
			PlayerStatistics.Awards = gameEvent.RaceEndResponse.Awards;
			PlayerStatistics.PreviousRating = PlayerStatistics.Rating;
			PlayerStatistics.Rating = settings.Profile.GetRating(PlayerCar);
			flurryEvents.SendFlurryEventFinishedRace(gameEvent, PlayerStatistics.ReactionTime, PlayerStatistics.Winner, PlayerCar, settings.Profile.CareerStage);
			OnRaceEndSuccess(gameEvent.Type, PlayerStatistics.Winner, null);
		}, LoadLobby, cheatWin, Env.PlayerController.Disqualified);
	}

	/// <summary>
	/// The event's result screen: it reads the race's details and a blown or stalled engine from
	/// the results context, and both racers' statistics and the event from the fields set here.
	/// </summary>
	protected override void OpenResultView()
	{
		VMResultScreen screen = OpenResultScreen<VMResultScreen>();
		screen.opponentStatistics = OpponentStatistics;
		screen.gameEvent = gameEvent;
	}
}
