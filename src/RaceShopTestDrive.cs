using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// The shop's test drive: a car of the shop (CustomPlayerCar, in the custom build CustomBuildCar
/// when one was picked) alone on the strip. The shop selects the same car again on return.
/// </summary>
public class RaceShopTestDrive : SingleCarRace
{
	public static PlayerCar CustomPlayerCar;

	public static CarCustomBuild CustomBuildCar;

	/// <summary>
	/// The race running is a shop test drive.
	/// </summary>
	public static bool IsRaceShopTestDriveScene()
	{
		return Object.FindObjectOfType<RaceShopTestDrive>() != null;
	}

	protected override void InstantiateRaceResultScreens()
	{
		CreateResultScreen();
	}

	protected override void InitRace()
	{
		base.InitRace();
		PlayerCar = CustomPlayerCar;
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
			Env.PlayerController.FirstAccelCallback = () =>
			{
				Env.PlayerController.PrepareCountdown();
				PhysicsEnabled = true;
			};
		});
	}

	protected override void PlayerStartLogic()
	{
		base.PlayerStartLogic();
		if (Tick == RaceStartTick)
		{
			float trackPosition = FinishChecker.transform.position.x - Env.startPoint.position.x;
			PlayerStatistics.CarStart(trackPosition, RaceCar.CarX.Rpm, Env.PlayerController.OptimalLaunchRpm, Env.PlayerController.OptimalLaunchWidthInRpm);
		}
	}

	protected override void PostPhysicsUpdate()
	{
		base.PostPhysicsUpdate();
		if (!Env.PlayerController.IsEnded)
		{
			float trackPosition = RaceCar.FrontLocator.position.x - Env.startPoint.position.x;
			PlayerStatistics.UpdateStatistics(trackPosition, Env.PlayerController.ShiftGradeOnLastGearShift, Tick - RaceStartTick, FinishChecker.PlayerCarFinished);
		}
	}

	/// <summary>
	/// The car's time on the strip shows at once; nothing goes to the server.
	/// </summary>
	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		PlayerStatistics.CarFinish(time);
		PlayerStatistics.Winner = IsPlayerFinishedCorrectly(finishCar);
		RaceDetails = FillRaceDetails(time, GetDistance());
		HideHud();
		RaceResultScreen.gameObject.SetActive(true);
		RaceResultScreen.Init(this, PlayerStatistics, null, (int)EventType.TRAINING, null, false, true, false);
		uiManager.Open(RaceResultScreen);
	}
}
