using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The tuning test run alone, when the distance has no recorded opponent yet: the current car
/// with the tuned gearbox (RaceTuning's test fields) against the clock.
/// </summary>
public class RaceTuningAlone : SingleCarRace
{
	protected override Distance GetDistance()
	{
		// A null test distance falls back to the race's own distance.
		return RaceTuning.testDistance ?? base.GetDistance();
	}

	protected override void InstantiateRaceResultScreens()
	{
		// Only one result screen is created for a race alone.
		CreateResultScreen();
	}

	protected override void InitRace()
	{
		base.InitRace();
		// Set after base.InitRace and before the finish point and RaceCar are built, so both use
		// the test car.
		PlayerCar = RaceTuning.TestCar(settings);
		CreateFinishPoint(GetDistance());
		RaceCar = carFactory.Car().For(PlayerCar).WithSurface(Surface).Create<CarDragRace>();
		Env.PlayerCar = RaceCar;
		Env.ApplyLightprobes();
		Env.InitCameraControllerAnchors();
		PlayerStatistics.InitPlayer(RaceCar, PlayerCar, settings.Profile);
		PlayerStatistics.IsTestDrive = true;
		RaceCar.SetStartPosition(Env.startPoint.position);
		RaceCar.StartEngine();
		InitGraphics(RaceCar, Surface);
		PlayIntro(() =>
		{
			InitFinish(RaceCar);
			EnableRaceCameraControllers();
			Env.PlayerController.InitController(RaceCar, PlayerCar.StockCar.Details.RevLimiter, null, GetDistance(), Surface);
			// Physics stays off through the intro and only starts at the first press of the
			// accelerator, once the countdown is prepared.
			Env.PlayerController.FirstAccelCallback = () =>
			{
				Env.PlayerController.PrepareCountdown();
				PhysicsEnabled = true;
			};
		});
	}

	protected override void PostPhysicsUpdate()
	{
		base.PostPhysicsUpdate();
		if (!Env.PlayerController.IsEnded)
		{
			// Track position is measured along x from the start point.
			float trackPosition = RaceCar.FrontLocator.position.x - Env.startPoint.position.x;
			PlayerStatistics.UpdateStatistics(trackPosition, Env.PlayerController.ShiftGradeOnLastGearShift, Tick - RaceStartTick, FinishChecker.PlayerCarFinished);
		}
	}

	protected override void PlayerStartLogic()
	{
		base.PlayerStartLogic();
		// Runs only on the start tick, so the launch is recorded once.
		if (Tick == RaceStartTick)
		{
			float trackPosition = FinishChecker.transform.position.x - Env.startPoint.position.x;
			PlayerStatistics.CarStart(trackPosition, RaceCar.CarX.Rpm, Env.PlayerController.OptimalLaunchRpm, Env.PlayerController.OptimalLaunchWidthInRpm);
		}
	}

	/// <summary>
	/// Alone, a clean finish counts as a win; the result shows the time against the clock.
	/// </summary>
	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		PlayerStatistics.CarFinish(time);
		PlayerStatistics.Winner = IsPlayerFinishedCorrectly(finishCar);
		// RaceDetails is filled before RecordRun, which takes it; only a winning run is recorded.
		RaceDetails = FillRaceDetails(time, GetDistance());
		if (PlayerStatistics.Winner)
			RaceTuning.RecordRun(settings, PlayerCar, GetDistance(), RaceDetails, PlayerStatistics);
		HideHud();
		OpenResultScreen<VMTuningResultScreenAlone>();
	}
}
