/*
 * Runs a networked drift race against an opponent found by DriftSearchOpponentManager. GotOpponent
 * stores the search response, and StartRace, StartReplayRace and both requests read the track,
 * opponent and token from it, so GotOpponent must come first. Event ids come from the profile's
 * DriftRealtime entry. The race-end request follows the same guarded pattern as the drag manager:
 * one attempt cycle at a time in the inherited timer, which is cleared only by a response with a
 * result.
 */
using System;
using System.Collections.Generic;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class DriftRealtimeGameManager : AbstractRealtimeGameManager
{
  #region Fields

  public List<DriftTickData> playerTicksData;
  public List<DriftTickData> opponentTicksData;

  public DriftRealtimeSearchOpponentResponse SearchResponse { get; protected set; }

  protected override Operation BetOperation
  {
    get { return Operation.DRIFT_REALTIME_BET; }
  }

  /// <summary>
  /// EventExists is false when the profile has no DriftRealtime entry; the search manager checks it
  /// before sending.
  /// </summary>
  public bool EventExists { get { return DriftRealtimeEvent != null; } }
  public DriftRealtime DriftRealtimeEvent { get { return settings.Profile.DriftRealtime; } }

  #endregion

  public override void StartRace()
  {
    LoadingRealTime load = uiManager.Loading.ShowCustom<LoadingRealTime>("Loading-RTM", () =>
    {
      uiManager.LoadRace<RealtimeDriftRace>(SearchResponse.Race.RaceTrack);
    });

    load.Init(SearchResponse.Race.Opponent);
  }
  /// <summary>
  /// Uses the same loading flow as StartRace, but loads ReplayDriftRace on the found track.
  /// </summary>
  public void StartReplayRace()
  {
    LoadingRealTime load = uiManager.Loading.ShowCustom<LoadingRealTime>("Loading-RTM", () =>
    {
      uiManager.LoadRace<ReplayDriftRace>(SearchResponse.Race.RaceTrack);
    });

    load.Init(SearchResponse.Race.Opponent);
  }

  public void GotOpponent(DriftRealtimeSearchOpponentResponse searchResponse)
  {
    // A null response is ignored, and the previous SearchResponse is kept.
    if (searchResponse == null)
      return;

    SearchResponse = searchResponse;
  }

  #region Network

  public void SendStartRequest(Action<DriftRealtimeRaceStartResponse> onSuccess, Action onFailure)
  {
    var request = new DriftRealtimeRaceStartRequest();
    // Reads the profile's DriftRealtime event directly, so a drift event must exist before this is
    // called.
    request.EventId = settings.Profile.DriftRealtime.EventId;
    request.Token   = SearchResponse.Race.Token;
    client.Send<DriftRealtimeRaceStartRequest, DriftRealtimeRaceStartResponse>(Operation.DRIFT_REALTIME_RACE_START,
                                                                               request,
                                                                               response => { onSuccess.Fire(response); },
                                                                               ex => FailureCallback(onFailure, ex));
  }

  public virtual void SendRaceEndRequest(DriftRaceDetails details,
                                         bool             disconnect,
                                         Action<DriftRealtimeRaceEndResponse> onSuccess,
                                         Action<Exception> onFailure = null)
  {
    // The call is dropped while an earlier end request still holds the timer, and its callbacks
    // never fire.
    if (timer != null)
      return;

    var endRequest = new DriftRealtimeRaceEndRequest();

    endRequest.ConnectionLost = disconnect;
    endRequest.RaceDetails    = details;
    endRequest.Token          = SearchResponse.Race.Token;
    endRequest.Tunnelled      = networkConnector.IsTunnelledConnection;

    timer = new AttempsTimerExtended();
    // The second delegate runs when attempts end and passes a new generic Exception to onFailure.
    timer.InitTimer(() => SendRealtimeEndRequestImpl(endRequest, onSuccess, onFailure),
                    () => ConnectionAttemptsEnd(() => onFailure.Fire(new Exception())));
  }

  private void SendRealtimeEndRequestImpl(DriftRealtimeRaceEndRequest                  request,
                                          Action<DriftRealtimeRaceEndResponse> callback,
                                          Action<Exception>                    onFailure)
  {
    // This attempt does nothing while an end operation is still queued on the client.
    if (client.ContainsEnqueuedOperation(Operation.DRIFT_REALTIME_RACE_END))
      return;

    client.SendWithoutLock<DriftRealtimeRaceEndRequest, DriftRealtimeRaceEndResponse>(Operation.DRIFT_REALTIME_RACE_END, request,
                                                                           resp => OnRealtimeEndSuccess(resp, callback),
                                                                           ex =>
                                                                           {
                                                                             // Errors leave the timer set, so later end requests
                                                                             // stay blocked; the exception is forwarded and the
                                                                             // handler returns false.
                                                                             FailureCallback();
                                                                             onFailure.Fire(ex);
                                                                             return false;
                                                                           }, true);
  }

  private void OnRealtimeEndSuccess(DriftRealtimeRaceEndResponse response, Action<DriftRealtimeRaceEndResponse> callback)
  {
    // Only a response with its result set clears the timer and reaches the callback.
    if (!response.__isset.result)
      return;
    ClearTimer();
    callback.Fire(response);
  }

  #endregion
}
