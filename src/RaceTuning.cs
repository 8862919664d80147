using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The tuning test run against the best recorded opponent of the distance: the player's current
/// car with the gearbox being tuned (testCarDetails), nothing sent to the server. The tuning
/// screens hand the test over in the static test* fields before LoadRace and clear them after.
/// </summary>
public class RaceTuning : TwoCarRace
{
	public static CarDetails testCarDetails;

	public static int? testOverRev;

	public static Distance? testDistance;

	public static OpponentGame testOpponentGame;

	protected override Distance GetDistance()
	{
		return testDistance ?? base.GetDistance();
	}

	protected override void InitRace()
	{
		base.InitRace();
		PlayerCar = TestCar(settings);
		OpponentGame = testOpponentGame;
		OpponentCar = new PlayerCar(settings.Cars, OpponentGame.OpponentCar);
		PlayerStatistics.IsTestDrive = true;
		StartRace();
	}

	/// <summary>
	/// The current car as the tuning screen has it: its record with the tuned details.
	/// </summary>
	public static PlayerCar TestCar(EVTELIX.Settings settings)
	{
		PlayerCar current = settings.Profile.PlayerCars.CurrentCar;
		EVTELIX.Network.Thrift.Model.PlayerCar thrift = current.ThriftPlayerCar.Clone();
		if (testCarDetails != null)
			thrift.Details = testCarDetails;
		return new PlayerCar(settings.Cars, thrift);
	}

	/// <summary>
	/// Keeps a finished test run with the car's test runs; as a recorded game, the best run of a
	/// distance is the opponent of the next test.
	/// </summary>
	public static void RecordRun(EVTELIX.Settings settings, PlayerCar playerCar, Distance distance, RaceDetails details, FullPlayerStatistics statistics)
	{
		var game = new OpponentGame
		{
			RaceDetails = details,
			OpponentCar = new OpponentCar { CarId = playerCar.CarId, PotentialRank = playerCar.CarRank },
			Opponent = new Opponent { Name = settings.Profile.Username }
		};
		settings.Profile.GetTuningTestRaces(playerCar.Id).AddRaceData(distance, new EVTELIX.BinarySerialized.TuningTestRaceData(game, statistics));
	}

	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		if (IsPlayerFinishedCorrectly(finishCar))
		{
			RaceDetails = FillRaceDetails(time, GetDistance());
			RecordRun(settings, PlayerCar, GetDistance(), RaceDetails, PlayerStatistics);
			FinishRace(time);
		}
	}

	/// <summary>
	/// A test run ends here: the player wins with a clean finish before the recorded run, and
	/// the result shows at once.
	/// </summary>
	protected override void SendEndRace()
	{
		PlayerStatistics.Winner = SettleOpponentGame(OpponentGame);
		OnRaceEndSuccess(EventType.TRAINING, PlayerStatistics.Winner, null);
	}

	/// <summary>
	/// The tuning run's result: both runs' times, distance marks and shifts.
	/// </summary>
	protected override void OpenResultView()
	{
		OpenResultScreen<VMTuningResultScreen>().opponentStatistics = OpponentStatistics;
	}
}
