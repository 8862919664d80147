using System;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Finds an opponent for a realtime race: the search request is repeated on a timer until the
/// server matches one; a live opponent then needs the race's connection, a bot none. OnConnected
/// hears the race token once the race can start.
/// </summary>
public abstract class AbstractSearchOpponentManager
{
	[Inject]
	protected EVTELIX.Settings settings;

	[Inject]
	protected Client client;

	[Inject]
	protected NetworkConnector networkConnector;

	/// <summary>
	/// Called once with the race token when the race can start; cleared after.
	/// </summary>
	public Action<string> OnConnected;

	protected string token;

	/// <summary>
	/// Set while a search is repeating.
	/// </summary>
	protected AttempsTimerExtended Timer { get; set; }

	public abstract void SendSearchOpponentRequest(Action<OpponentGame> onSuccess = null, Action onFailure = null);

	/// <summary>
	/// Stops a search that has not found anyone.
	/// </summary>
	public void StopSearch()
	{
		ClearTimer();
		networkConnector.OnConnectedChange -= OnNetworkConnect;
	}

	protected void ClearTimer()
	{
		if (Timer != null)
			Timer.Stop();
		Timer = null;
	}

	/// <summary>
	/// The race's connection stands or fell: OnConnected hears the token once it stands.
	/// </summary>
	protected void OnNetworkConnect(bool connected)
	{
		if (!connected)
			return;
		networkConnector.OnConnectedChange -= OnNetworkConnect;
		var onConnected = OnConnected;
		OnConnected = null;
		onConnected.Fire(token);
	}

	protected void ConnectionAttemptsEnd(Action onFailure)
	{
		StopSearch();
		onFailure.Fire();
	}

	/// <summary>
	/// A failed attempt: the timer makes the next one, so only an error that is no network error
	/// ends the search; it then goes to the error handler.
	/// </summary>
	protected bool FailureCallback(Exception ex, Action onFailure)
	{
		if (ErrorHandler.IsNetworkError(ex))
			return true;
		StopSearch();
		onFailure.Fire();
		return false;
	}
}
