/*
 * Serves realtime drag requests locally with fixed answers: the status offers only the 1/8 mile,
 * the start request creates one bot opponent on first use, and the race end moves both ratings
 * from 0 to 10 with set bet awards. Bet and league prize responses are prepared by SetBetResponse
 * and SetTakeLeaguePrizeResponse and returned as they are by the matching Send requests, so a
 * caller prepares them before asking. SendRaceEndRequest reads the opponent from SearchResponse,
 * so it relies on a search having been made.
 */
using System;
using EVTELIX.Network.Thrift.Model;

public class OfflineDragRealtimeGameManager : DragRealtimeGameManager
{
    [Inject]
    private OfflineModeManager offlineModeManager;

    /// <summary>
    /// Seconds a betting turn lasts; added to the server timestamp to give the turn's deadline.
    /// </summary>
    private const int TURN_TIMEOUT = 12;

    private SimpleRealtimeBetResponse betResponse;

    private RealtimeLeagueIWantMyPrizeResponse takePrizeResponse;

    /// <summary>
    /// One shared instance backs every bet field left null in SetBetResponse.
    /// </summary>
    private RealtimeBet defaultBet = new RealtimeBet() { Cash = 60, Gold = 60 };

    public OfflineDragRealtimeGameManager()
    {
    }

    #region DragRealtimeGameManager implementation

    public override void Stop()
    {

    }

    /// <summary>
    /// Offline the realtime drag is raced over the eighth mile the search's races run, against the
    /// one bot online; the distance never changes (no next distance time). The race pays its bets.
    /// </summary>
    public override void SendRealtimeStatusRequest(Action<SimpleRealtimeStatusResponse> onSuccess, Action onFailure)
    {
        onSuccess.Fire(new SimpleRealtimeStatusResponse
        {
            Distance = Distance.DISTANCE_1_8,
            Distances = new System.Collections.Generic.List<Distance> { Distance.DISTANCE_1_8 },
            NextDistanceTime = -1,
            PlayersOnline = 1
        });
    }

    public override void SendStartRequest(Action<SimpleRealtimeRaceStartResponse> onSuccess, Action onFailure)
    {
        // While SearchResponse stays set, later starts reuse the same opponent.
        if (SearchResponse == null)
        {
            SearchOpponent();
        }
        onSuccess.Fire(new SimpleRealtimeRaceStartResponse());
    }

    public override void SendRaceEndRequest(RaceDetails details, bool disconnect, Action<SimpleRealtimeRaceEndResponse> onSuccess, Action<Exception> onFailure = null)
    {
        var response = new SimpleRealtimeRaceEndResponse();
        response.Result = new SimpleRealtimeResult();
        response.Result.PlayerRatingBefore = LeagueLevelRating.Initial();
        response.Result.PlayerRatingBefore.Rating = 0;
        response.Result.OpponentRatingBefore = LeagueLevelRating.Initial();
        response.Result.OpponentRatingBefore.Rating = 0;
        response.Result.PlayerRatingNow = LeagueLevelRating.Initial();
        response.Result.PlayerRatingNow.Rating = 10;
        response.Result.OpponentRatingNow = LeagueLevelRating.Initial();        
        response.Result.OpponentRatingNow.Rating = 10;
        // The result's race details are the bot opponent's, taken from the search response made at
        // start.
        response.Result.RaceDetails = SearchResponse.Race.Opponent.RaceDetails;
        response.Result.Awards = new RaceAwards();
        response.Result.BetNewEntryFee = new RealtimeBet() { Cash = 100 };
        response.Result.Awards.Bet = new RealtimeBet() { Gold = 100 };
        response.Result.Awards.BetBankFee = new RealtimeBet() { Gold = 100 };
        onSuccess.Fire(response);
    }

    #endregion

    private void SearchOpponent()
    {
        SearchResponse = new SimpleRealtimeSearchOpponentResponse();
        SearchResponse.Race = new RealtimeRace();
        SearchResponse.Race.RaceTrack = RaceTrack.SaltLakeV2Night;
        SearchResponse.Race.Distance = Distance.DISTANCE_1_8;
        SearchResponse.Race.Opponent = offlineModeManager.CreateOpponentGame(null, null);
    }

    #region IRealTimeGameManager implementation
    public override void SendBetRequest(RealtimeBetRequestType requestType, string token, Action<SimpleRealtimeBetResponse> onSuccess)
    {
        // With nothing prepared, the first bet request gets a start-race status with cash raise
        // possible and default bets; a later SetBetResponse replaces what is returned.
        if (betResponse == null)
        {
            SetBetResponse(RealtimeBetState.START_RACE, RealtimeBetRaiseState.RAISE_POSSIBLE);
        }
        onSuccess.Fire(betResponse);
    }

    public void SetBetResponse(RealtimeBetState state, 
                               RealtimeBetRaiseState? betRaiseCashState,
                               RealtimeBetRaiseState? betRaiseGoldState = null, 
                               RealtimeBet bank = null, 
                               RealtimeBet raise = null, 
                               RealtimeBet call = null, 
                               RealtimeBet playerTotal = null, 
                               RealtimeBet prize = null, 
                               RealtimeBet entryFee = null, 
                               RealtimeBet bankFee = null)
    {
        var status = new RealtimeBetStatus();
        status.State = state;
        // Raise states are assigned only when given, so the gold one stays unset by default.
        if(betRaiseCashState != null)
        {
            status.BetRaiseStateCash = (RealtimeBetRaiseState)betRaiseCashState;
        }
        if(betRaiseGoldState != null)
        {
            status.BetRaiseStateGold = (RealtimeBetRaiseState)betRaiseGoldState;
        }
        // Every null bet except the call falls back to defaultBet (60 cash, 60 gold); the call is
        // stored as given, possibly null.
        status.Bank = bank ?? defaultBet;
        status.BetRaise = raise ?? defaultBet;
        status.BetCall = call;
        status.PlayerTotalBet = playerTotal ?? defaultBet;
        status.Prize = prize ?? defaultBet;
        status.PlayerEntryFee = entryFee ?? defaultBet;
        status.BankFee = bankFee ?? defaultBet;
        // With a server timestamp of 1000 the turn times out at 1012.
        status.Timeout = settings.CurrentServerTimestamp + TURN_TIMEOUT;
        status.TimeoutDuration = TURN_TIMEOUT;

        var response = new SimpleRealtimeBetResponse();
        response.BetStatus = status;
        betResponse = response;
    }

    #endregion
    
    public void SetTakeLeaguePrizeResponse(RealtimeLeague league, int playerPlace)
    {
        takePrizeResponse = new RealtimeLeagueIWantMyPrizeResponse();
        takePrizeResponse.Prize = new PrizeAwardResult();
        // The prize is the one held by the entry at playerPlace in the league's Places.
        takePrizeResponse.Prize.CollectedPrize = league.Places[playerPlace].Prize;
    }
    
    #region RealTimeGameWithLeaguesManager implementation

    public override void SendTakeLeaguePrizesRequest(string leagueId, Action<RealtimeLeagueIWantMyPrizeResponse> onSuccess)
    {
        RealtimeLeagueIWantMyPrizeRequest request = new RealtimeLeagueIWantMyPrizeRequest();
        request.LeagueId = leagueId;
        request.CarId = settings.Profile.PlayerCars.CurrentCar.ThriftPlayerCar.CarId;
        // The response stored by SetTakeLeaguePrizeResponse is returned whatever leagueId is;
        // before that call it is null.
        onSuccess.Fire(takePrizeResponse);
    }

    #endregion
}
