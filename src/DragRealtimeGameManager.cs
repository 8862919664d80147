/*
 * Drives a player-versus-opponent drag race over the network once an opponent is found.
 * GotOpponent must run first, because StartRace and every request that carries a race token read
 * SearchResponse. The start, status, engine-stall and prize requests are single sends. The
 * race-end request instead runs through an AttempsTimerExtended held in the inherited timer field,
 * and this code clears that field only when a response with a result arrives.
 */
using System;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class DragRealtimeGameManager : AbstractRealtimeGameManager
{
  #region Fields

  public bool BotRace { get; set; }
  public SimpleRealtimeSearchOpponentResponse SearchResponse { get; protected set; }

  protected override Operation BetOperation
  {
    get { return Operation.REALTIME_BET; }
  }

  #endregion

  public void GotOpponent(SimpleRealtimeSearchOpponentResponse searchResponse)
  {
    // A null response is ignored, so any earlier SearchResponse and BotRace stay in place.
    if (searchResponse == null)
      return;

    SearchResponse = searchResponse;
    // BotRace is true when the opponent arrives with its race details already set;
    // DragSearchOpponentManager skips the network connection in that case.
    BotRace        = SearchResponse.Race.Opponent.__isset.raceDetails;
  }

  public override void StartRace()
  {
    // The callback loads the RaceRealTime scene on the found track; Init then passes the opponent
    // to the loading screen.
    LoadingRealTime load = uiManager.Loading.ShowCustom<LoadingRealTime>("Loading-RTM", () => 
    {
      uiManager.LoadRace<RaceRealTime>(SearchResponse.Race.RaceTrack);
    });

    load.Init(SearchResponse.Race.Opponent);
  }

  #region Networking

  public virtual void SendRealtimeStatusRequest(Action<SimpleRealtimeStatusResponse> onSuccess, Action onFailure)
  {
    var request = new SimpleRealtimeStatusRequest();
    // The event id comes from the current car's REALTIME_BET event; the failure handler calls
    // onFailure and returns false.
    request.EventId = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.REALTIME_BET).Id;
    client.SendWithoutLock<SimpleRealtimeStatusRequest, SimpleRealtimeStatusResponse>(Operation.REALTIME_SIMPLE_STATUS, request, onSuccess, e =>
    {
      onFailure();
      return false;
    }, false);
  }

  public virtual void SendStartRequest(Action<SimpleRealtimeRaceStartResponse> onSuccess, Action onFailure)
  {
    var request = new SimpleRealtimeRaceStartRequest();
    request.EventId = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.REALTIME_BET).Id;
    request.Token   = SearchResponse.Race.Token;
    client.Send<SimpleRealtimeRaceStartRequest, SimpleRealtimeRaceStartResponse>(Operation.REALTIME_SIMPLE_RACE_START,
                                                                                 request,
                                                                                 response =>
                                                                                 {
                                                                                   onSuccess.Fire(response);
                                                                                 }, ex => FailureCallback(onFailure, ex));
  }

  public void SendEngineStalled(Action<SimpleRealtimeRaceEndResponse> onSuccess = null,
                                Action onFailure = null)
  {
    var request = new SimpleRealtimeRaceEndRequest();
    
    request.RaceDetails = new RaceDetails();
    // An engine stall is reported as a race-end request marked both EngineStall and Dnf. It is
    // sent once, without the timer that SendRaceEndRequest uses.
    request.RaceDetails.EngineStall = true;
    request.RaceDetails.Dnf         = true;

    request.Token = SearchResponse.Race.Token;

    client.Send<SimpleRealtimeRaceEndRequest, SimpleRealtimeRaceEndResponse>(Operation.REALTIME_SIMPLE_RACE_END,
                                                                             request,                                                    
                                                                             onSuccess, ex => FailureCallback(onFailure, ex));
  }

  public virtual void SendRaceEndRequest(RaceDetails            details,
                                         bool                   disconnect,
                                         Action<SimpleRealtimeRaceEndResponse> onSuccess,
                                         Action<Exception> onFailure = null)
  {
    // A non-null timer means an end request is already being attempted, so this call is dropped
    // and its callbacks never fire.
    if (timer != null)
      return;

    var endRequest = new SimpleRealtimeRaceEndRequest();

    endRequest.ConnectionLost = disconnect;
    endRequest.RaceDetails    = details;
    endRequest.Token          = SearchResponse.Race.Token;
    // Tunnelled records whether the connector is on a tunnelled connection at the moment the
    // request is built.
    endRequest.Tunnelled      = networkConnector.IsTunnelledConnection;

    timer = new AttempsTimerExtended();
    // The first delegate is the send attempt; the second runs when attempts end and reports a new
    // generic Exception to onFailure.
    timer.InitTimer(() => SendRealtimeEndRequestImpl(endRequest, onSuccess, onFailure),
                    () => ConnectionAttemptsEnd(() => onFailure.Fire(new Exception())));
  }

  private void SendRealtimeEndRequestImpl(SimpleRealtimeRaceEndRequest             request,
                                          Action<SimpleRealtimeRaceEndResponse> callback,
                                          Action<Exception>             onFailure)
  {
    // Skips this attempt while a race-end operation is still queued on the client, so attempts do
    // not stack duplicate requests.
    if (client.ContainsEnqueuedOperation(Operation.REALTIME_SIMPLE_RACE_END))
      return;

    client.SendWithoutLock<SimpleRealtimeRaceEndRequest, SimpleRealtimeRaceEndResponse>(Operation.REALTIME_SIMPLE_RACE_END, request,
                                                                                        resp => OnRealtimeEndSuccess(resp, callback),
                                                                                        ex =>
                                                                                        {
                                                                                          // On error the timer is left set, so
                                                                                          // SendRaceEndRequest stays blocked; the exception
                                                                                          // goes to onFailure and the handler returns false.
                                                                                          FailureCallback();
                                                                                          onFailure.Fire(ex);
                                                                                          return false;
                                                                                        }, true);
  }

  private void OnRealtimeEndSuccess(SimpleRealtimeRaceEndResponse response, Action<SimpleRealtimeRaceEndResponse> callback)
  {
    // A response without its result field is ignored and the timer is kept, so only a response
    // carrying a result clears it and reaches the callback.
    if (!response.__isset.result)
      return;
    ClearTimer();
    callback.Fire(response);
  }

  public virtual void SendTakeLeaguePrizesRequest(string leagueId, Action<RealtimeLeagueIWantMyPrizeResponse> onSuccess)
  {
    var request = new RealtimeLeagueIWantMyPrizeRequest();
    // The prize is claimed using the stock car id of the current car, and no failure handler is
    // passed.
    request.CarId    = settings.Profile.PlayerCars.CurrentCar.StockCar.Id;
    request.LeagueId = leagueId;
    client.Send<RealtimeLeagueIWantMyPrizeRequest, RealtimeLeagueIWantMyPrizeResponse>(Operation.REALTIME_LEAGUE_I_WANT_MY_PRIZE, request, onSuccess, null, false);
  }

  #endregion
}
