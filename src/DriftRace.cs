using System.Collections.Generic;
using CarX;
using EVTELIX.Network.Thrift.Model;
using RalnoRen;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// A drift race in its scene (LoadRace adds it to the scene's DriftRaceEnvironment): the player's
/// current car at the track's start point, driven by the HUD's controls for the race's time, while
/// DriftRaceTracker scores it each tracking tick; a crashed car goes back to the nearest recovery
/// point. The free drift (this class) has no server's part: the total goes to the drift
/// leaderboard and the result screen shows it. Subclasses add an opponent and the server's part.
/// </summary>
public class DriftRace : MonoBehaviour
{
	[Inject]
	protected UIManager uiManager;

	[Inject]
	protected EVTELIX.Settings settings;

	[Inject]
	protected CarFactory carFactory;

	[Inject]
	protected DriftManager driftManager;

	[Inject]
	protected LeaderboardManager leaderboardManager;

	protected DriftRaceEnvironment Env;

	protected CarDriftRace playerCar;

	protected DriftCarController playerController;

	protected FullPlayerStatistics playerStatistics;

	protected AvatarLoader avatarLoader;

	protected DriftResultScreen resultScreen;

	protected RaceRewardsScreenController rewardsScreen;

	protected DriftRaceTracker tracker;

	protected Surface? SurfaceNullable;

	private DriftScene scene;

	private DriftRacePointId carStartPointId;

	private int ticksLeft;

	/// <summary>
	/// The race's token from the server; null in a free drift.
	/// </summary>
	protected string Token { get; private set; }

	/// <summary>
	/// Set from the start of the race (the loading screen gone) until its time is up.
	/// </summary>
	public bool Running { get; private set; }

	public bool Finished { get; private set; }

	/// <summary>
	/// The points the race has banked so far.
	/// </summary>
	public double TotalScore
	{
		get { return tracker != null ? tracker.TotalScore : 0d; }
	}

	public float TimeLeft
	{
		get { return ticksLeft * Time.fixedDeltaTime; }
	}

	protected Surface Surface
	{
		get { return SurfaceNullable ?? Surface.ASPHALT; }
	}

	protected virtual void Awake()
	{
		DependencyInjector.Inject(this);
	}

	protected virtual void Start()
	{
		Env = FindObjectOfType<DriftRaceEnvironment>();
		avatarLoader = gameObject.AddComponent<AvatarLoader>();
		playerStatistics = gameObject.AddComponent<FullPlayerStatistics>();
		resultScreen = uiManager.InstantiateScreen<DriftResultScreen>();
		resultScreen.gameObject.SetActive(false);
		rewardsScreen = uiManager.InstantiateScreen<RaceRewardsScreenController>();
		rewardsScreen.gameObject.SetActive(false);
		InitRace();
	}

	/// <summary>
	/// The free drift: the scene's track from its first start point, for the whole race time.
	/// </summary>
	protected virtual void InitRace()
	{
		CreatePlayerCar();
		DriftScene driftScene = driftManager.GetScene(Env.raceTrack);
		StartRace(driftScene, driftManager.RaceConfig, network_driftConstants.RACE_DURATION / network_driftConstants.SECS_TO_MILLISECS, DriftRacePointId.POINT_1, driftScene.BonusPoints, null);
	}

	protected void CreatePlayerCar()
	{
		PlayerCar car = settings.Profile.PlayerCars.CurrentCar;
		playerCar = carFactory.Car().WithSurface(Surface).For(car).Create<CarDriftRace>();
		playerCar.notifyAsPlayerCar();
		playerStatistics.InitPlayer(playerCar, car, settings.Profile);
	}

	/// <summary>
	/// Puts the player's car at the start point and starts the clock once the loading screen has
	/// gone; a player who has not picked the controls yet picks them first (the controls screen
	/// holds the game meanwhile). The scene's score triggers (DriftScoreModifier) stand for its
	/// bonus points.
	/// </summary>
	protected virtual void StartRace(DriftScene scene, DriftRaceConfig config, int timeInSeconds, DriftRacePointId carStartPointId, ICollection<DriftRaceBonusPoint> bonusPoints, string token)
	{
		this.scene = scene;
		this.carStartPointId = carStartPointId;
		Token = token;
		DriftRaceCarPoint startPoint = GetStartPoint();
		playerCar.Restart(startPoint.Position.ToVector3(), Quaternion.Euler(startPoint.EulerAngles.ToVector3()));
		tracker = new DriftRaceTracker(playerCar, config);
		tracker.CarCrashed += OnCarCrashed;
		ticksLeft = Mathf.RoundToInt(timeInSeconds / Time.fixedDeltaTime);
		Env.cameraController.Target = playerCar.transform;
		uiManager.Loading.Hide(delegate
		{
			if (string.IsNullOrEmpty(Options.DriftControls))
				uiManager.Open<DriftControlsScreen>().Events.OnClosed.Add(Go);
			else
				Go();
		});
	}

	/// <summary>
	/// The player's controls drive the car from now on, and the clock runs.
	/// </summary>
	private void Go()
	{
		playerController = new DriftCarController(playerCar, Env.Controls);
		Running = true;
	}

	protected DriftRaceCarPoint GetStartPoint()
	{
		return driftManager.GetCarStartPoint(scene, carStartPointId);
	}

	private void FixedUpdate()
	{
		if (!Running)
			return;
		PrePhysicsUpdate();
		Simulator.Instance.FixedTick();
		PostPhysicsUpdate();
	}

	protected virtual void PrePhysicsUpdate()
	{
		playerController.FixedTick();
	}

	/// <summary>
	/// Each tracking tick the HUD shows the drift under way and the total; the race ends when its
	/// time is up.
	/// </summary>
	protected virtual void PostPhysicsUpdate()
	{
		if (tracker.FixedTick())
		{
			Env.hudScore.SetComboMultiplier(tracker.ScoreMultiplier);
			Env.hudScore.SetScore(tracker.Score);
			Env.hudScore.SetTotalScore(tracker.TotalScore);
		}
		if (--ticksLeft <= 0)
			FinishRace();
	}

	/// <summary>
	/// Stalled or overturned for two seconds: the car goes back to the recovery point nearest to it.
	/// </summary>
	private void OnCarCrashed()
	{
		DriftRaceCarPoint recovery = GetStartPoint();
		float nearest = float.MaxValue;
		foreach (DriftRaceCarPoint point in scene.CarRecoveryPoints ?? new List<DriftRaceCarPoint>())
		{
			float distance = Vector3.Distance(point.Position.ToVector3(), playerCar.Position);
			if (distance < nearest)
			{
				nearest = distance;
				recovery = point;
			}
		}
		playerCar.Restart(recovery.Position.ToVector3(), Quaternion.Euler(recovery.EulerAngles.ToVector3()));
	}

	protected void FinishRace()
	{
		Running = false;
		Finished = true;
		tracker.FinishTracking(raceTimeIsFinished: true);
		playerController.Stop();
		Env.hudScore.SetTotalScore(TotalScore);
		SendEndRace();
	}

	/// <summary>
	/// The free drift's total goes to the drift leaderboard.
	/// </summary>
	protected virtual void SendEndRace()
	{
		leaderboardManager.AddDriftScore(tracker.GetTotalScore());
		OnRaceEndSuccess(EventType.Drift, null);
	}

	protected virtual void OnRaceEndSuccess(EventType eventType, PlayerCarModifications mods, RaceResult raceResult = null)
	{
		if (raceResult != null)
		{
			playerStatistics.Winner = raceResult.Win;
			playerStatistics.Awards = raceResult.Awards;
			playerStatistics.AwardResult = raceResult.AwardResult;
		}
		OpenResultScreen(eventType);
		SetAvatarsForRaceResult();
	}

	protected virtual void OpenResultScreen(EventType type)
	{
		resultScreen.gameObject.SetActive(value: true);
		resultScreen.TotalScore = TotalScore;
		uiManager.Open(resultScreen);
	}

	protected virtual void SetAvatarsForRaceResult()
	{
		avatarLoader.LoadAsync(playerStatistics, delegate(Texture2D avatar)
		{
			resultScreen.SetAvatars(avatar);
		});
	}

	/// <summary>
	/// Leaves the race for the garage.
	/// </summary>
	protected void LoadLobby()
	{
		Running = false;
		uiManager.LoadScene(SceneName.Garage);
	}
}
