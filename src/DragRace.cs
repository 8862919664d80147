using System;
using System.Collections;
using System.Collections.Generic;
using CarX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// A drag race in its race scene (LoadRace adds it to the scene's DragRaceEnvironment): the
/// player's car on the drag strip, the finish line, the statistics, the HUD and the fixed-tick
/// loop. Physics runs once PhysicsEnabled is set; each tick is counted from there, the cars launch
/// at RaceStartTick. Subclasses add the opponent, the server's part and their result screens.
/// </summary>
public abstract class DragRace : MonoBehaviour
{
	[Inject]
	protected UIManager uiManager;

	[Inject]
	protected EVTELIX.Settings settings;

	[Inject]
	protected CarFactory carFactory;

	[Inject]
	protected EnvironmentManager environmentManager;

	/// <summary>Ticks of the countdown before the cars launch.</summary>
	protected const int COUNTDOWN_TICKS = 150;

	protected DragRaceEnvironment Env;

	protected PlayerCar PlayerCar;

	protected CarDragRace RaceCar;

	protected Surface? SurfaceNullable;

	protected GearboxTuning PlayerCarGearboxTuning;

	protected RaceDetails RaceDetails;

	protected FinishCheckerOnTick FinishChecker;

	protected PhotoFinishTracker photoFinishTracker;

	protected AvatarLoader avatarLoader;

	protected RaceResultScreenController RaceResultScreen;

	protected bool PhysicsEnabled;

	protected int Tick;

	protected int RaceStartTick = COUNTDOWN_TICKS;

	/// <summary>The reaction start's semaphore lights come this many ticks apart.</summary>
	protected int SemaphoreLightLengthInTicks = 30;

	/// <summary>The tick the reaction start's semaphore begins.</summary>
	protected int PreCountdownTick => RaceStartTick - SemaphoreLightLengthInTicks * 4;

	private EngineBlowRandomizer playerBlowRandomizer;

	private bool engineBlownReported;

	private bool engineStalledReported;

	protected FullPlayerStatistics PlayerStatistics { get; set; }

	protected DragHud DragHud => Env.PlayerController.DragHud;

	protected Surface Surface => SurfaceNullable ?? Surface.ASPHALT;

	protected virtual void Awake()
	{
		DependencyInjector.Inject(this);
	}

	protected virtual void Start()
	{
		Env = environmentManager.GetDragRaceEnvironment();
		avatarLoader = gameObject.AddComponent<AvatarLoader>();
		photoFinishTracker = gameObject.AddComponent<PhotoFinishTracker>();
		playerBlowRandomizer = new EngineBlowRandomizer();
		InitStatistics();
		InstantiateRaceResultScreens();
		InitRace();
	}

	protected virtual void InitRace()
	{
	}

	protected abstract void InstantiateRaceResultScreens();

	protected void CreateResultScreen()
	{
		RaceResultScreen = uiManager.InstantiateScreen<RaceResultScreenController>();
		RaceResultScreen.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens a result screen that reads the race from the results context (its details, a blown
	/// or stalled engine, the old record) and the player's statistics handed to it.
	/// </summary>
	protected T OpenResultScreen<T>() where T : VMAbstractResultScreenAlone
	{
		NDataResults results = N2ORootContext.GetContext<NDataResults>();
		results.RaceDetails = RaceDetails;
		results.EngineBlown = PlayerStatistics.EngineBlown;
		results.EngineStalled = PlayerStatistics.EngineStalled;
		results.OldRecord = PlayerStatistics.OldRecord;
		T screen = uiManager.Open<T>();
		screen.playerStatistics = PlayerStatistics;
		return screen;
	}

	protected virtual void InitStatistics()
	{
		if (PlayerStatistics != null)
		{
			PlayerStatistics.enabled = false;
			UnityEngine.Object.DestroyImmediate(PlayerStatistics);
		}
		PlayerStatistics = gameObject.AddComponent<FullPlayerStatistics>();
	}

	protected virtual Distance GetDistance()
	{
		return Distance.DISTANCE_1_4;
	}

	protected virtual void OnApplicationPause(bool pause)
	{
	}

	/// <summary>No interruption popup once the player's race is over.</summary>
	protected bool ShouldSkipPause()
	{
		return Env == null || Env.PlayerController.IsEnded || FinishChecker == null;
	}

	#region Scene

	/// <summary>
	/// The finish line, the race's distance down the strip from the start; the player's statistics
	/// keep the distance, which the result screens split into their marks.
	/// </summary>
	protected void CreateFinishPoint(Distance distance)
	{
		var finish = new GameObject("FinishPoint");
		finish.transform.position = Env.startPoint.position + Vector3.right * distance.Meters();
		FinishChecker = finish.AddComponent<FinishCheckerOnTick>();
		PlayerStatistics.RaceDistance = distance;
	}

	protected void InitFinish(CarRace car, CarRace opponent = null)
	{
		FinishChecker.Init(car, opponent);
	}

	/// <summary>
	/// The race camera turns to the player's car; the scene's RaceGraphicsController sets the
	/// quality's fog, post effects and the surface's rain around it.
	/// </summary>
	protected void InitGraphics(CarRace car, Surface surface)
	{
		Env.mainCamera.transform.LookAt(car.transform);
		FindObjectOfType<RaceGraphicsController>().Init(car.transform, surface, car);
	}

	protected void EnableRaceCameraControllers()
	{
		if (Env.mainCamera != null)
			Env.mainCamera.enabled = true;
	}

	/// <summary>The intro shows the cars at the start; the loading screen goes and the race begins.</summary>
	protected virtual void PlayIntro(Action callback, Action onShownScreen = null)
	{
		uiManager.Loading.Hide(() =>
		{
			onShownScreen.Fire();
			callback.Fire();
		});
	}

	/// <summary>Breaks into the car's lane: a race whose crash costs more than its upkeep ends on a crash.</summary>
	protected void ActivateCrashChecker()
	{
		var checker = Env.startPoint.gameObject.AddComponent<CrashChecker>();
		checker.onCrash = PrematurelyQuitRace;
	}

	public void ShowFadeScreen()
	{
		ShowFadeScreen(Color.black * 0.6f, 0.5f);
	}

	public void ShowFadeScreen(Color color, float time)
	{
		if (Env.ScreenFade == null)
			return;
		Env.ScreenFade.fadeColor = color;
		Env.ScreenFade.fadeInTime = time;
		Env.ScreenFade.StartEffect(isFadeToWhite: true);
	}

	protected void HideHud()
	{
		if (DragHud != null)
			DragHud.Hide();
	}

	/// <summary>Takes the race's cars and screens away; onCleanup when done.</summary>
	public virtual void ClearRaceScene(Action onCleanup)
	{
		PhysicsEnabled = false;
		if (RaceCar != null)
		{
			RaceCar.DestroyCar();
			RaceCar = null;
		}
		if (RaceResultScreen != null)
		{
			uiManager.DisposeScreen(RaceResultScreen);
			RaceResultScreen = null;
		}
		onCleanup.Fire();
	}

	protected void LoadLobby()
	{
		ClearRaceScene(() => uiManager.LoadScene(SceneName.Lobby));
	}

	#endregion

	#region Ticks

	protected float GetTimeFromTick(int tick)
	{
		return tick * Time.fixedDeltaTime;
	}

	private void FixedUpdate()
	{
		if (!PhysicsEnabled)
			return;
		PrePhysicsUpdate();
		Simulator.Instance.FixedTick();
		PostPhysicsUpdate();
		Tick++;
	}

	protected virtual void PrePhysicsUpdate()
	{
		PlayerStartLogic();
		UpdateAccelarationAndTractionControl();
	}

	protected virtual void UpdateAccelarationAndTractionControl()
	{
		if (Tick >= RaceStartTick)
			RaceCar.UpdateAccelarationAndTractionControl(Tick);
	}

	/// <summary>The player's car launches at RaceStartTick.</summary>
	protected virtual void PlayerStartLogic()
	{
		if (Tick == RaceStartTick)
		{
			Env.PlayerController.StartRace();
			RaceCar.StartAcceleration();
		}
	}

	protected virtual void PostPhysicsUpdate()
	{
		if (FinishChecker != null)
			FinishChecker.Check(this, GetTimeFromTick(Tick - RaceStartTick));
		if (Tick <= RaceStartTick || FinishChecker == null || FinishChecker.PlayerCarFinished)
			return;
		CheckPlayerOverRev();
		if (Env.PlayerController.EngineBlown && !engineBlownReported)
		{
			engineBlownReported = true;
			PlayerStatistics.EngineBlown = true;
			ReportEngineBlown();
		}
		else if (Env.PlayerController.EngineStalled && !engineStalledReported)
		{
			engineStalledReported = true;
			PlayerStatistics.EngineStalled = true;
			ReportEngineStalled();
		}
	}

	private void CheckPlayerOverRev()
	{
		if (RaceCar.Crashed || PlayerCar.Details.Durability <= 0)
			return;
		if (playerBlowRandomizer.IsEngineBlown((int)RaceCar.Rpm, PlayerCar.StockCar.Details.RevLimiter, PlayerCar.Details.Durability))
			RaceCar.Crash();
	}

	#endregion

	#region Finish

	/// <summary>A car crossed the line (the finish checker) or the race decided its time.</summary>
	protected virtual void ReportFinish(CarBase finishCar, float time)
	{
		if (finishCar == RaceCar)
			Env.PlayerController.PlayerFinished = true;
	}

	/// <summary>The finish line reports a car.</summary>
	public void OnCarFinished(CarBase car, float time)
	{
		photoFinishTracker.CarFinished(time);
		if (car != RaceCar)
		{
			OpponentFinishTime = time;
			OpponentFinishedFirst = !Env.PlayerController.PlayerFinished;
		}
		ReportFinish(car, time);
	}

	/// <summary>The time the opponent crossed the line here; null while it has not.</summary>
	protected float? OpponentFinishTime { get; private set; }

	/// <summary>The opponent crossed the line before the player.</summary>
	protected bool OpponentFinishedFirst { get; private set; }

	/// <summary>
	/// The opponent's time as the race ran here, into its game (ms); a game whose car has not
	/// finished keeps its recorded time. The player wins with a clean finish before it.
	/// </summary>
	protected bool SettleOpponentGame(OpponentGame opponentGame)
	{
		if (OpponentFinishTime.HasValue)
			opponentGame.RaceDetails.RaceTime = Mathf.RoundToInt(OpponentFinishTime.Value * 1000f);
		return RaceDetails != null && !RaceDetails.Dnf && !OpponentFinishedFirst;
	}

	protected bool IsPlayerFinishedCorrectly(CarBase finishCar)
	{
		return finishCar == RaceCar && !Env.PlayerController.Disqualified && !Env.PlayerController.EngineBlown;
	}

	/// <summary>What the server verifies: times in ms, the launch and each shift's grade.</summary>
	protected RaceDetails FillRaceDetails(float time, Distance distance)
	{
		var details = new RaceDetails
		{
			RaceTime = Mathf.RoundToInt(time * 1000f),
			Distance = distance,
			StartRPM = PlayerStatistics.SwitchDataList.Count > 0 ? PlayerStatistics.SwitchDataList[0].Rpm : 0,
			RaceStartTick = RaceStartTick,
			StartTick = RaceStartTick,
			TopSpeedKmh = Mathf.RoundToInt(PlayerStatistics.TopSpeed),
			Time60Mph = Mathf.RoundToInt(PlayerStatistics.Time60 * 1000f),
			Time100Mph = Mathf.RoundToInt(PlayerStatistics.Time100 * 1000f),
			StartQuality = QualityOf(PlayerStatistics.FirstSwitch(SwitchType.START)),
			GearQuality = new List<Quality>(),
			EngineBlown = Env.PlayerController.EngineBlown,
			EngineStall = Env.PlayerController.EngineStalled
		};
		foreach (SwitchData data in PlayerStatistics.SwitchDataList)
		{
			if (data.Type == SwitchType.GEAR)
				details.GearQuality.Add(QualityOf(data));
		}
		return details;
	}

	private static Quality QualityOf(SwitchData data)
	{
		if (data == null)
			return Quality.BAD;
		switch (data.Grade)
		{
		case Grade.PERFECT:
			return Quality.PERFECT;
		case Grade.GOOD:
			return Quality.GOOD;
		default:
			return Quality.BAD;
		}
	}

	protected PlayerCarRecords GetRecords()
	{
		return PlayerCar.GetRecord(GetDistance());
	}

	protected virtual void ReportEngineStalled()
	{
	}

	protected virtual void ReportEngineBlown()
	{
	}

	protected void BlowEngine()
	{
		RaceCar.Crash();
		PlayerStatistics.EngineBlown = true;
	}

	/// <summary>The player's car stops: throttle off, then the brake; then the race goes on with next.</summary>
	protected void PrematurelyStopCar(Action next)
	{
		StartCoroutine(StopCar(next));
	}

	private IEnumerator StopCar(Action next)
	{
		RaceCar.StopAcceleration();
		yield return new WaitForSeconds(1f);
		RaceCar.Brake();
		next.Fire();
	}

	protected virtual void PrematurelyQuitRace()
	{
		HideHud();
		LoadLobby();
	}

	protected virtual void SetAvatarsForRaceResult()
	{
	}

	#endregion
}
