/*
 * Runs a single-car drag race whose car, surface and distance all come from the rumble event
 * manager's current info, and reports the result back to it. InitRace builds the car and the
 * finish point, starts the engine and starts a coroutine. After one second, that coroutine wires
 * the player controller and starts the countdown once the loading screen hides. Each physics step
 * feeds player statistics until the controller ends or the engine blows. On finish, race details
 * go to the server. A success or a client-misbehave error leads to a status request and the result
 * screen, and any other failure returns to the lobby.
 */
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class RumbleRace : SingleCarRace
{
	[Inject]
	private RumbleEventManager rumbleManager;

	private RandomRumbleResultScreen rumbleResultScreen;

	/// <summary>
	/// Set in ReportFinish so that a later quit does not send a second, DNF race-end request.
	/// </summary>
	private bool carFinished;

	protected override Distance GetDistance()
	{
		return rumbleManager.CurrentRumbleInfo.Distance;
	}

	protected override void InitRace()
	{
		base.InitRace();
		PlayerCar = new PlayerCar(settings.Cars, rumbleManager.CurrentRumbleInfo.Car);
		CreateFinishPoint(GetDistance());
		RaceCar = carFactory.Car().For(PlayerCar).WithSurface(rumbleManager.CurrentRumbleInfo.Surface)
			.Create<CarDragRace>();
		Env.PlayerCar = RaceCar;
		Env.InitCameraControllerAnchors();
		Env.ApplyLightprobes();
		PlayerStatistics.InitPlayer(RaceCar, PlayerCar, settings.Profile);
		RaceCar.SetStartPosition(Env.startPoint.position);
		RaceCar.StartEngine();
		Env.ScreenFade.StartEffect(isFadeToWhite: false);
		SurfaceNullable = rumbleManager.CurrentRumbleInfo.Surface;
		InitGraphics(RaceCar, Surface);
		StartCoroutine(StartUserInteraction(RaceCar));
	}

	protected override void InstantiateRaceResultScreens()
	{
		rumbleResultScreen = uiManager.InstantiateScreen<RandomRumbleResultScreen>();
		rumbleResultScreen.gameObject.SetActive(value: false);
	}

	private IEnumerator StartUserInteraction(CarDragRace car)
	{
		yield return new WaitForSeconds(1f);
		InitFinish(car);
		// Countdown is both the first-accelerate callback and a direct call made once the loading
		// screen hides.
		Env.PlayerController.FirstAccelCallback = Countdown;
		EnableRaceCameraControllers();
		uiManager.Loading.Hide(delegate
		{
			Env.PlayerController.InitController(car, PlayerCar.StockCar.Details.RevLimiter, null, GetDistance(), Surface);
			Countdown();
		});
	}

	private void Countdown()
	{
		Env.PlayerController.PrepareCountdown();
		PhysicsEnabled = true;
	}

	protected override void PostPhysicsUpdate()
	{
		base.PostPhysicsUpdate();
		if (!Env.PlayerController.IsEnded && !Env.PlayerController.EngineBlown)
		{
			// Track position is the x distance from the start point to the car's front; for
			// example, a front at x=105 with the start at x=5 gives 100.
			float trackPosition = RaceCar.FrontLocator.position.x - Env.startPoint.position.x;
			Grade shiftGrade = ((!Env.PlayerController.EngineBlown) ? Env.PlayerController.ShiftGradeOnLastGearShift : Grade.NONE);
			PlayerStatistics.UpdateStatistics(trackPosition, shiftGrade, Tick - RaceStartTick, FinishChecker.PlayerCarFinished);
		}
	}

	protected override void PlayerStartLogic()
	{
		base.PlayerStartLogic();
		// Launch data is recorded only on the exact tick the race starts.
		if (Tick == RaceStartTick)
		{
			float trackPosition = FinishChecker.transform.position.x - Env.startPoint.position.x;
			PlayerStatistics.CarStart(trackPosition, RaceCar.CarX.Rpm, Env.PlayerController.OptimalLaunchRpm, Env.PlayerController.OptimalLaunchWidthInRpm);
		}
	}

	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		carFinished = true;
		PlayerStatistics.CarFinish(time);
		if (IsPlayerFinishedCorrectly(finishCar))
		{
			// RaceDetails is filled only for a correct player finish; otherwise the request
			// carries whatever RaceDetails already holds.
			RaceDetails = FillRaceDetails(time, GetDistance());
		}
		ShowFadeScreen();
		Env.mainCamera.nearClipPlane = 0.01f;
		rumbleManager.SendRaceEndRequest(RaceDetails, OnRaceEnd, delegate(System.Exception ex)
		{
			// A client-misbehave error still reaches the result screen through OnRaceEnd with no
			// response; any other failure returns to the lobby.
			ClientServerException ex2 = ex as ClientServerException;
			if (ex2 != null && ex2.Error == ResponseError.CLIENT_MISBEHAVE_ERROR)
			{
				OnRaceEnd();
			}
			else
			{
				LoadLobby();
			}
		});
	}

	private void OnRaceEnd(RumbleRaceEndResponse response = null)
	{
		// The status response drives the result screen, and a failed request loads the lobby
		// instead.
		rumbleManager.SendRumbleStatusRequest(0, OpenRumbleResultScreen, delegate
		{
			LoadLobby();
		});
	}

	private void OpenRumbleResultScreen(RumbleStatusResponse statusResponse)
	{
		rumbleResultScreen.Init(statusResponse, this);
		rumbleResultScreen.gameObject.SetActive(value: true);
		uiManager.Open(rumbleResultScreen);
	}

	protected override void PrematurelyQuitRace()
	{
		// Skipped once the car has finished, because ReportFinish has already sent the race-end
		// request.
		if (!carFinished)
		{
			DragHud.Hide();
			rumbleManager.SendRaceEndRequest(new RaceDetails
			{
				Dnf = true
			}, OnRaceEnd, delegate
			{
				LoadLobby();
			});
		}
	}

	/// <summary>
	/// Empty override, so pausing does nothing in this race type.
	/// </summary>
	protected override void OnApplicationPause(bool pause)
	{
	}
}
