/*
 * Starts the drag opponent search and hands the found race to DragRealtimeGameManager. Each search
 * runs through an AttempsTimerExtended held in Timer. The first response carrying a race clears
 * the timer, reports the opponent and stores the race token. It then either connects to the
 * network with that token or, when the opponent has recorded race details, fires OnConnected
 * directly.
 */
using System;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class DragSearchOpponentManager : AbstractSearchOpponentManager
{
  [Inject] private DragRealtimeGameManager realtimeGameManager;

  public override void SendSearchOpponentRequest(Action<OpponentGame> onSuccess = null, Action onFailure = null)
  {
    // Only one search runs at a time, so the network handler is subscribed once for each accepted
    // search.
    if (Timer != null)
      return;

    var searchRequest = new SimpleRealtimeSearchOpponentRequest();
    searchRequest.EventId = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.REALTIME_BET).Id;

    networkConnector.OnConnectedChange += OnNetworkConnect;
    Timer = new AttempsTimerExtended();
    Timer.InitTimer(() => SendRequest(searchRequest, onSuccess, onFailure), () => ConnectionAttemptsEnd(onFailure));
  }

  private void SendRequest(SimpleRealtimeSearchOpponentRequest request, Action<OpponentGame> callback, Action onFailure = null)
  {
    if (client.ContainsEnqueuedOperation(Operation.REALTIME_SIMPLE_SEARCH_OPPONENT))
      return;

    client.Send<SimpleRealtimeSearchOpponentRequest, SimpleRealtimeSearchOpponentResponse>(Operation.REALTIME_SIMPLE_SEARCH_OPPONENT, request,
                                                                                           resp => OnOpponentSearchSuccess(resp, callback),
                                                                                           ex => FailureCallback(ex, onFailure), false);
  }

  protected void OnOpponentSearchSuccess(SimpleRealtimeSearchOpponentResponse response, Action<OpponentGame> callback)
  {
    // A response without a race, or one arriving after Timer was cleared, is dropped, so only the
    // first result is used.
    if (!response.__isset.race || Timer == null)
      return;

    ClearTimer();

    // The callback runs before GotOpponent, so at that point the game manager still holds the
    // previous SearchResponse.
    callback.Fire(response.Race.Opponent);
    token = response.Race.Token;
    realtimeGameManager.GotOpponent(response);

    if (!response.Race.Opponent.__isset.raceDetails)
    {
      networkConnector.Connect(response.Race.Token);
    }
    else
    {
      // OnConnected is cleared after firing, so its handlers run once per search.
      OnConnected.Fire(token);
      OnConnected = null;
    }
  }
}
