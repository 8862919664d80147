/*
 * Checks how race start and race end react to server errors by routing client requests through a
 * mock that fails with a chosen ResponseError. Init replaces the network client and the lobby
 * request manager in the injector. RaceStartErrors and RaceEndErrors then set client.responseError
 * and load a race for each of four errors. For SYNCHRONIZATION_LOST, TECHNICAL_ERROR and
 * RACE_VERIFICATION_FAILED, ValidateError expects the lobby and an alert with the localized error
 * text; RACE_TIMEOUT only has to return to the lobby. The end tests also swap in a manager that
 * answers race start requests locally.
 */
using System;
using System.Collections;
using EVTELIX;
using EVTELIX.Network.Thrift;
using EVTELIX.Network.Thrift.Model;

public class UITestRaceRequestErrors : UITestWithRaces
{
	private UIManager uiManager;
	private Settings settings;
	/// <summary>
	/// Shared by Init and the coroutines: the error set on it is the one the mocked requests fail
	/// with, and ValidateError reads it back to build the expected message.
	/// </summary>
	private MockClient client;

	public UITestRaceRequestErrors()
	{
	}

	[UISetUpAttribute]
	public void Init()
	{
		uiManager = DependencyInjector.Resolve<UIManager>();
		settings = DependencyInjector.Resolve<Settings>();

		// Both replacements are registered in Init, before the tests load any race.
		// MockLobbyRequestsManager makes LobbySync succeed with a null response without making any
		// client request.
		client = new MockClient();
		DependencyInjector.ReplaceComponent<EVTELIX.Network.Client>(client);
		DependencyInjector.ReplaceComponent<LobbyRequestsManager>(new MockLobbyRequestsManager());
	}

	[UITestAttribute]
	public IEnumerable CareerRaceStartErrors()
	{
		yield return StartCoroutine(RaceStartErrors<RaceCareer>());
	}

	[UITestAttribute]
	public IEnumerable RatingLadderRaceStartErrors()
	{
		yield return StartCoroutine(RaceStartErrors<RaceRatingLadder>());
	}

	[UITestAttribute]
	public IEnumerable RatingLadderRaceEndErrors()
	{
		// The distance is set before the race is loaded; the career test sets the same value on
		// the current stage race's opponent instead.
		settings.Profile.CrossSessionData.LastRatingLadderDistance = Distance.DISTANCE_1_8;

		yield return StartCoroutine(RaceEndErrors<RaceRatingLadder>(EndDragRace));
	}

	[UITestAttribute]
	public IEnumerable CareerRaceEndErrors()
	{
		settings.Profile.Career.CurrentStage.Races[settings.Profile.Career.CurrentRaceNr].Opponent.Distance = Distance.DISTANCE_1_8;

		yield return StartCoroutine(RaceEndErrors<RaceCareer>(EndDragRace));
	}

	/// <summary>
	/// Each LoadRace runs with the error set just before it. After each case, ValidateError waits
	/// until the lobby is shown, the alert is closed and loading is hidden, so the next load starts
	/// from that state.
	/// </summary>
	private IEnumerator RaceStartErrors<T>() where T : Race, new()
	{
		client.responseError = ResponseError.SYNCHRONIZATION_LOST;
		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		yield return StartCoroutine(ValidateError());

		client.responseError = ResponseError.TECHNICAL_ERROR;
		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		yield return StartCoroutine(ValidateError());

		client.responseError = ResponseError.RACE_TIMEOUT;
		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		// For a timeout, only the return to the lobby scene is awaited; no alert text is checked.
		yield return WaitFor(new UITest.SceneLoaded(SceneName.Lobby));

		client.responseError = ResponseError.RACE_VERIFICATION_FAILED;
		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		yield return StartCoroutine(ValidateError());
	}

	private IEnumerator RaceEndErrors<T>(Func<IEnumerator> endRace) where T : Race, new()
	{
		// Race start requests are answered locally by this manager, so in these tests the failure
		// is expected when the race ends rather than when it starts.
		DependencyInjector.ReplaceComponent<LobbyRequestsManager>(new MockStartRaceLobbyRequestsManager());
		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);

		client.responseError = ResponseError.SYNCHRONIZATION_LOST;
		yield return StartCoroutine(endRace());
		yield return StartCoroutine(ValidateError());

		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		client.responseError = ResponseError.TECHNICAL_ERROR;
		yield return StartCoroutine(endRace());
		yield return StartCoroutine(ValidateError());

		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		client.responseError = ResponseError.RACE_TIMEOUT;
		yield return StartCoroutine(endRace());
		yield return WaitFor(new UITest.SceneLoaded(SceneName.Lobby));

		uiManager.LoadRace<T>(RaceTrack.AmsterdamNight);
		client.responseError = ResponseError.RACE_VERIFICATION_FAILED;
		yield return StartCoroutine(endRace());
		yield return StartCoroutine(ValidateError());
	}

	/// <summary>
	/// Passed as endRace, so both race types share one way of driving the race to its end.
	/// </summary>
	private IEnumerator EndDragRace()
	{
		yield return WaitFor(() => uiManager.IsInputEnabled);
		InputWrapper.anyInput = true;
		yield return StartCoroutine(RunRaceOnPerfects());
	}

	private IEnumerator ValidateError()
	{
		yield return WaitFor(new UITest.SceneLoaded(SceneName.Lobby));
		yield return WaitFor(new UITest.ObjectAppeared<Alert>());
		// The expected text is the localization entry keyed by the enum name. For example,
		// ResponseError.TECHNICAL_ERROR looks up "TECHNICAL_ERROR".
		yield return AssertLabel("Alert/Background/Label-Message", Localization.Get(client.responseError.ToString()));
		yield return Press("Button-OK");
		yield return WaitFor(new UITest.ObjectDisappeared<Alert>());
		// Loading is looked up after the alert has closed, and the wait ends only once it is no
		// longer shown.
		var loading = FindObjectOfType<Loading>();
		yield return WaitFor(() => !loading.Shown);
	}

	// mock classes
	private class MockClient : EVTELIX.Network.Client
	{
		/// <summary>
		/// Must be set before a request reaches the overrides below, because both read its Value.
		/// </summary>
		public ResponseError? responseError;

		/// <summary>
		/// Every queued request fails at once: onFailure receives a ClientServerException built
		/// from the current error, and onSuccess is never called.
		/// </summary>
		protected override void Enqueue<TRequest, TResponse>(Operation operation, TRequest request, Action<TResponse> onSuccess,
			Action<Exception> onFailure = null, AsyncClient.EnqueuePriority order = AsyncClient.EnqueuePriority.Normal)
		{
			onFailure.Fire(new ClientServerException(responseError.Value));
		}

		/// <summary>
		/// The login-and-enqueue path fails the same way as Enqueue.
		/// </summary>
		protected override void LoginAndEnqueue<TRequest, TResponse>(Operation operation, TRequest request, Action<TResponse> onSuccess, Action<Exception> onFailure, Exception exception)
		{
			onFailure.Fire(new ClientServerException(responseError.Value));
		}
	}

	private class MockLobbyRequestsManager : LobbyRequestsManager
	{
		public override void LobbySync(Action<LobbySyncResponse> onSuccess, Action onFailure = null)
		{
			onSuccess.Fire(null);
		}
	}

	private class MockStartRaceLobbyRequestsManager : MockLobbyRequestsManager
	{
		[Inject] private readonly OfflineModeManager offlineModeManager;

		public override void StartRaceCareer(Action<CareerRaceStartResponse> onSuccess, Action onFailure)
		{
			// Career start succeeds with zero repair and maintenance cost and an offline opponent
			// game whose race time is set to 0. The rating ladder response below leaves the race
			// time as created.
			var response = new CareerRaceStartResponse { RepairCost = 0, MaintenanceCost = 0, State = new CareerState() };
			response.State.OpponentGame = offlineModeManager.CreateOpponentGame();
			response.State.OpponentGame.RaceDetails.RaceTime = 0;
			onSuccess.Fire(response);
		}

		public override void StartRaceRatingLadder(Action<RatingLadderStartResponse> onSuccess, Action onFailure)
		{
			var response = new RatingLadderStartResponse { RepairCost = 0, MaintenanceCost = 0, State = new RatingLadderState() };
			response.State.OpponentGame = offlineModeManager.CreateOpponentGame();
			onSuccess.Fire(response);
		}
	}
}
