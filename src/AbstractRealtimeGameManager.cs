using System;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A realtime race once an opponent is found: the bets round before it (each bet or status
/// request goes under the race's bet operation), the start of its scene, and the race-end report
/// repeated on a timer until the server has the result.
/// </summary>
public abstract class AbstractRealtimeGameManager
{
	[Inject]
	protected EVTELIX.Settings settings;

	[Inject]
	protected Client client;

	[Inject]
	protected UIManager uiManager;

	[Inject]
	protected NetworkConnector networkConnector;

	/// <summary>
	/// Set while the race-end report is being repeated.
	/// </summary>
	protected AttempsTimerExtended timer;

	protected abstract Operation BetOperation { get; }

	/// <summary>
	/// Loads the race's scene behind the realtime loading screen.
	/// </summary>
	public abstract void StartRace();

	/// <summary>
	/// Ends the realtime game: no more reports, the race's connection closed.
	/// </summary>
	public virtual void Stop()
	{
		ClearTimer();
		networkConnector.Disconnect();
	}

	/// <summary>
	/// A bet, or the status of the bets round, for the current car at its current version.
	/// </summary>
	public virtual void SendBetRequest(RealtimeBetRequestType requestType, string token, Action<SimpleRealtimeBetResponse> onSuccess)
	{
		var request = new SimpleRealtimeBetRequest();
		request.Type = requestType;
		request.Token = token;
		request.ProfileVersion = settings.Profile.Version;
		request.PlayerCarId = settings.Profile.PlayerCars.CurrentCar.Id;
		request.PlayerCarsVersion = settings.Profile.PlayerCars.Version;
		client.SendWithoutLock<SimpleRealtimeBetRequest, SimpleRealtimeBetResponse>(BetOperation, request, onSuccess);
	}

	protected void ClearTimer()
	{
		if (timer != null)
			timer.Stop();
		timer = null;
	}

	protected void ConnectionAttemptsEnd(Action onAttemptsEnd)
	{
		ClearTimer();
		onAttemptsEnd.Fire();
	}

	/// <summary>
	/// The request failed: the caller's onFailure takes it over.
	/// </summary>
	protected bool FailureCallback(Action onFailure, Exception ex)
	{
		Log.Error("Realtime request failed: " + ex.Message);
		onFailure.Fire();
		return true;
	}

	/// <summary>
	/// One attempt of a repeated report failed; the timer makes the next.
	/// </summary>
	protected void FailureCallback()
	{
		Log.ReleaseInfo("Realtime report failed, attempt repeated");
	}
}
