/*
 * Starts a drift opponent search for the profile's DriftRealtime event and hands the found race to
 * DriftRealtimeGameManager. The request runs through an AttempsTimerExtended held in Timer. The
 * first response with a race clears the timer, stores the response and reports the opponent. It
 * then keeps the token and always connects to the network with it.
 */
using System;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class DriftSearchOpponentManager : AbstractSearchOpponentManager
{
  [Inject] private DriftRealtimeGameManager realtimeGameManager;

  public override void SendSearchOpponentRequest(Action<OpponentGame> onSuccess = null, Action onFailure = null)
  {
    // Nothing is sent while a search is already running or when the profile has no drift realtime
    // event.
    if (Timer != null || !realtimeGameManager.EventExists)
      return;

    var searchRequest = new DriftRealtimeSearchOpponentRequest();
    searchRequest.EventId = realtimeGameManager.DriftRealtimeEvent.EventId;

    networkConnector.OnConnectedChange += OnNetworkConnect;
    Timer = new AttempsTimerExtended();
    Timer.InitTimer(() => SendRequest(searchRequest, onSuccess, onFailure),
                    () => ConnectionAttemptsEnd(onFailure));
  }

  private void SendRequest(DriftRealtimeSearchOpponentRequest request, Action<OpponentGame> callback,
                           Action onFailure = null)
  {
    if (client.ContainsEnqueuedOperation(Operation.DRIFT_REALTIME_SEARCH_OPPONENT))
      return;

    client.Send<DriftRealtimeSearchOpponentRequest, DriftRealtimeSearchOpponentResponse>(Operation.DRIFT_REALTIME_SEARCH_OPPONENT, request,
                                                                                         resp => OnOpponentSearchSuccess(resp, callback),
                                                                                         ex => FailureCallback(ex, onFailure), false);
  }

  protected void OnOpponentSearchSuccess(DriftRealtimeSearchOpponentResponse response, Action<OpponentGame> callback)
  {
    // Responses without a race, or arriving after Timer was cleared, are ignored.
    if (!response.__isset.race || Timer == null)
      return;
    ClearTimer();

    // GotOpponent runs before the callback, so the game manager already holds this response when
    // the callback runs.
    realtimeGameManager.GotOpponent(response);
    callback.Fire(response.Race.Opponent);

    token = response.Race.Token;
    networkConnector.Connect(response.Race.Token);
  }
}
