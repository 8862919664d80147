/*
 * Holds client-side state for a simple realtime event. UpdateData sets the base fields and creates
 * AwardsData with the consumables prize at index 0. UpdateFromRegisterResponse then copies the
 * distance, online count, next distance time, funds award and distance list from a server status
 * response. It writes into AwardsData, so UpdateData must run first.
 */
using System.Collections.Generic;

public class GameSimpleRTMEventModel : GameEventModel
{
    public GameSimpleRTMEventModel()
    {
    }
    
    public int RacersOnline { get; private set; }
    
    public int NextDistanceTime { get; private set; }
    
    public RaceAwardsModel AwardsData { get; private set; }
    
    public List<EVTELIX.Network.Thrift.Model.Distance> Distances { get; private set; }
    
    public override void UpdateData(GameEvent gameEvent)
    {
        // Every data update unlocks the event.
        IsLocked = false;
        EventType = gameEvent.Type;
        EventName = gameEvent.Name;
        
        AwardsData = new RaceAwardsModel();
        
        AwardsData.RewardConsumables = gameEvent.GetConsumablesPrize(0);
    }
    
    public void UpdateFromRegisterResponse(EVTELIX.Network.Thrift.Model.SimpleRealtimeStatusResponse srtmStatusResponse)
    {
        Distance        = srtmStatusResponse.Distance;
        RacersOnline    = srtmStatusResponse.PlayersOnline;
        NextDistanceTime= srtmStatusResponse.NextDistanceTime;
        AwardsData.RacePrize = srtmStatusResponse.FundsAward;
        
        Distances = new List<EVTELIX.Network.Thrift.Model.Distance>();
        Distances = srtmStatusResponse.Distances;
    }
}
