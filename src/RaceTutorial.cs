using CarX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.SceneManagement;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The race tutorial, the first thing a new player sees: a test car alone on the strip. The race
/// stops twice for a prompt (TutorialMessageScreen): press the accelerator to start, then shift
/// up when the rpm is right; each prompt goes when its button is pressed. At the finish the player
/// goes to the garage to make a profile (VMNoProfileScreen).
/// </summary>
public class RaceTutorial : SingleCarRace
{
	public const string TutorialSceneName = "RaceTutorial";

	[Inject]
	private OfflineModeManager offlineModeManager;

	[Inject]
	private CarAssetManager carAssetManager;

	[SerializeField]
	private string carAssetName = OfflineModeManager.STARTER_CAR;

	private bool shiftPromptShown;

	private bool finished;

	/// <summary>
	/// The scene loading or running is the tutorial's (its loading screens stay longer).
	/// </summary>
	public static bool IsTutorialScene()
	{
		return SceneManager.GetActiveScene().name == TutorialSceneName;
	}

	/// <summary>
	/// A car of this model that no profile owns, for the tutorial and the garage before a profile
	/// exists: customised as given, driving on the physics template given (which gets the car's
	/// own data when it has no CarX set-up).
	/// </summary>
	public static PlayerCar CreatePlayerCar(string assetName, Customization customization, Tier tier, GameObject physicsPrefab)
	{
		var offline = DependencyInjector.Resolve<OfflineModeManager>();
		// The stock car is the one the player may own later, so it keeps its own tier: offline a
		// car has one tier, and the tutorial's (RACE) only names how the car is shown.
		Car stockCar = offline.getStockCar(assetName);
		PlayerCar playerCar = offline.CreatePlayerCar(stockCar);
		playerCar.ThriftPlayerCar.Customization = customization;
		var carX = physicsPrefab != null ? physicsPrefab.GetComponent<CARXCar>() : null;
		if (carX != null && carX.GetCarDesc() == null)
			carX.SetCarDesc(playerCar.Details.ToCarDesc());
		return playerCar;
	}

	/// <summary>
	/// The tutorial's finish leads to the garage, not to a result screen.
	/// </summary>
	protected override void InstantiateRaceResultScreens()
	{
	}

	protected override void InitRace()
	{
		base.InitRace();
		PlayerCar = CreatePlayerCar(carAssetName, offlineModeManager.CreateCustomizations(), Tier.RACE, carAssetManager.LoadPhysicsPrefab("tutorial"));
		CreateFinishPoint(GetDistance());
		RaceCar = carFactory.Car().For(PlayerCar).WithSurface(Surface).Create<CarDragRace>();
		Env.PlayerCar = RaceCar;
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
			// The loading view the first screen left up for the scene goes with the intro.
			uiManager.CloseLoading();
			ShowPrompt("tutorial-raceStart");
		});
	}

	protected override Distance GetDistance()
	{
		return Distance.DISTANCE_1_8;
	}

	/// <summary>
	/// The second prompt comes the first time the rpm is right for a shift.
	/// </summary>
	protected override void PostPhysicsUpdate()
	{
		base.PostPhysicsUpdate();
		if (!shiftPromptShown && Tick > RaceStartTick && !Env.PlayerController.IsEnded && DragHud.RpmGrade == Grade.PERFECT)
		{
			shiftPromptShown = true;
			ShowPrompt("tutorial-shiftGears");
		}
	}

	/// <summary>
	/// The race stands still (and silent) while the prompt waits for its button.
	/// </summary>
	private void ShowPrompt(string messageId)
	{
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
		uiManager.Open<TutorialMessageScreen>().Init(messageId, DragHud);
	}

	/// <summary>
	/// Leaving the tutorial's scene with a prompt up does not leave the game standing still.
	/// </summary>
	private void OnDestroy()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
	}

	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		if (finishCar != RaceCar || finished)
			return;
		finished = true;
		HideHud();
		ClearRaceScene(() => uiManager.LoadScene<VMNoProfileScreen>(SceneName.Garage.ToString()));
	}

	protected override void PrematurelyQuitRace()
	{
		HideHud();
		ClearRaceScene(() => uiManager.LoadScene<VMNoProfileScreen>(SceneName.Garage.ToString()));
	}
}
