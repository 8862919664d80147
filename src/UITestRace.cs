/*
 * Runs offline training races on a stock car and checks the race scene and result flow.
 * ValidateRaceParameters and RunRace use the same setup. A stock car from the offline mode manager
 * is registered in the car settings and wrapped as the current player car, and its events are
 * loaded. The TRAINING event then gets a manual opponent and distance before the race scene for
 * its track loads. LobbyOpenedAfterRaceVerificationFailed swaps in a game event manager whose
 * EndRace reports a verification failure, and it expects the resulting alert to lead back to the
 * lobby.
 */
using System.Collections;
using EVTELIX;
using UnityEngine;

public class UITestRace : UITestWithRaces
{
	private UIManager uiManager;
	private Settings settings;
	private EnvironmentManager env;
	private GameEventManager gameEventManager;
	private ApplicationEventDispatcher applicationEventDispatcher;

	public UITestRace()
	{
	}

	/// <summary>
	/// Caches the shared services from the dependency injector; the tests read these fields
	/// directly.
	/// </summary>
	[UISetUpAttribute]
	public void Init()
	{
		env = DependencyInjector.Resolve<EnvironmentManager>();
		settings = DependencyInjector.Resolve<Settings>();
		gameEventManager = DependencyInjector.Resolve<GameEventManager>();
		applicationEventDispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
		uiManager = DependencyInjector.Resolve<UIManager>();
	}

	[UITestAttribute]
	public IEnumerable ValidateRaceParameters()
	{
		// The car has to be in the car settings and set as the current player car before
		// LoadEventsForCurrentCar, which is called on the current car only after these steps.
		var stockCar = offlineModeManager.CreateStockCar("alfa_gt_v6");
		settings.Cars.AddCar(stockCar);
		var playerCar = offlineModeManager.CreatePlayerCar(stockCar);
		settings.Profile.PlayerCars.Add(playerCar);
		settings.Profile.PlayerCars.CurrentCar = playerCar;
		gameEventManager.LoadEventsForCurrentCar();

		// Fills the TRAINING event of the new current car with an opponent built from the same
		// stock car and distance DISTANCE_1, before the event sync is fired for that car.
		var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.TRAINING);
		gameEvent.ManualOpponentCar = offlineModeManager.CreateOpponentCar(stockCar);
		gameEvent.ManualDistance = EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1;
		applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar);
		gameEventManager.CheckAndResetPrepares();
		// LastPlayedEventType holds the enum as an int, hence the cast.
		settings.Profile.CrossSessionData.LastPlayedEventType = (int)EVTELIX.Network.Thrift.Model.EventType.TRAINING;
		uiManager.LoadRace<GameEventRace>(gameEvent.RaceTrack);

		yield return WaitFor(new UITest.SceneLoadedStartsWith("Race"));
		yield return WaitFor(new UITest.ObjectAppeared<GameEventRace>());

		yield return StartCoroutine(StartRaceScene());
		var startPoint = GameObject.Find("StartPoints/StartPoint");
		var finishPoint = GameObject.FindObjectOfType(typeof(FinishCheckerOnTick)) as Component;
		yield return WaitFor(new UITest.ObjectAppeared<CarDragRace>());
		var cars = GameObject.FindObjectsOfType(typeof(CarDragRace));
	}

    [UITestAttribute]
    public IEnumerable RunRace()
    {
        var stockCar = offlineModeManager.CreateStockCar("alfa_gt_v6");
        settings.Cars.AddCar(stockCar);
        var playerCar = offlineModeManager.CreatePlayerCar(stockCar);
        settings.Profile.PlayerCars.Add(playerCar);
        settings.Profile.PlayerCars.CurrentCar = playerCar;
        gameEventManager.LoadEventsForCurrentCar();

        var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.TRAINING);
        gameEvent.ManualOpponentCar = offlineModeManager.CreateOpponentCar(stockCar);
        gameEvent.ManualDistance = EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1;
        applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar);
        gameEventManager.CheckAndResetPrepares();
        settings.Profile.CrossSessionData.LastPlayedEventType = (int)EVTELIX.Network.Thrift.Model.EventType.TRAINING;
        uiManager.LoadRace<GameEventRace>(gameEvent.RaceTrack);

        yield return WaitFor(new UITest.SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(StartRaceScene());
        var startPoint = GameObject.Find("StartPoints/StartPoint");
        var finishPoint = GameObject.FindObjectOfType(typeof(FinishCheckerOnTick)) as Component;
        yield return StartCoroutine(RunRaceOnPerfects());
        // Polls once per physics step until the player controller of the drag race environment
        // reports Finished, so the result screen check starts only after that flag is true.
        while (!env.GetDragRaceEnvironment().PlayerController.Finished)
        {
            yield return new WaitForFixedUpdate();
        }

        yield return StartCoroutine(CheckWinRaceResultScreen());
    }

    [UITestAttribute]
	public IEnumerable LobbyOpenedAfterRaceVerificationFailed()
	{
		// The gameEventManager field is not reassigned here, so the calls on it below still go to
		// the instance resolved in Init.
		DependencyInjector.ReplaceComponent<GameEventManager>(new VerificationFailedGameEventMagnager());
		gameEventManager.LoadEventsForCurrentCar();

		// No car is created in this test; it relies on a current car already in the profile that
		// has a TRAINING event.
		var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.TRAINING);
		gameEvent.ManualDistance = EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8;
		applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar);
		gameEventManager.CheckAndResetPrepares();
		settings.Profile.CrossSessionData.LastPlayedEventType = (int)EVTELIX.Network.Thrift.Model.EventType.TRAINING;
		uiManager.LoadRace<GameEventRace>(gameEvent.RaceTrack);

		yield return WaitFor(new UITest.SceneLoadedStartsWith("Race"));
		yield return StartCoroutine(StartRaceScene());
		yield return StartCoroutine(RunRaceOnPerfects());

		// The replacement manager's EndRace hands RACE_VERIFICATION_FAILED to the error handler,
		// and the test waits for an Alert and presses its OK button before expecting the lobby
		// screen.
		yield return WaitFor(new UITest.ObjectAppeared<Alert>());
		yield return Press("Button-OK");
		yield return WaitScreenAppeared<LobbyScreen>();
	}

	// mock classes
	private class VerificationFailedGameEventMagnager : OfflineGameEventManager
	{
		/// <summary>
		/// Filled through the Inject attribute, since the class has no constructor that takes it.
		/// </summary>
		[Inject] private readonly ErrorHandler errorHandler;

		/// <summary>
		/// Every call passes a RACE_VERIFICATION_FAILED exception to the error handler and then
		/// invokes onFailure. It never calls onSuccess and ignores the other arguments, including
		/// cheatWin and disqualified.
		/// </summary>
		public override void EndRace(GameEvent gameEvent, EVTELIX.Network.Thrift.Model.RaceDetails details,
			System.Action onSuccess, System.Action onFailure, bool cheatWin, bool disqualified)
		{
			errorHandler.Handle(new ClientServerException(EVTELIX.Network.Thrift.Model.ResponseError.RACE_VERIFICATION_FAILED));
			onFailure();
		}
	}
}
