using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Offline race starts.
/// </summary>
public partial class OfflineGameEventManager
{
    /// <summary>
    /// The picked prepared opponent's game: its car and name, over the event's distance. Offline
    /// there is no recording: the AI drives its car with the car's own shifts, and its time is the
    /// one it makes in the race. Offline races cost nothing.
    /// </summary>
    protected override void RequestRaceStart(GameEvent gameEvent, Action<RaceStartResponse> onSuccess, Action<Exception> onFailure)
    {
        ShortOpponentGame picked = gameEvent.GetShortOpponentGame(gameEvent.OpponentIndex);
        var opponentGame = new OpponentGame
        {
            RaceDetails = new RaceDetails { Distance = gameEvent.CurrentDistance, GearFrames = new List<int>() },
            OpponentCar = gameEvent.GetOpponentCar(),
            Opponent = picked != null ? picked.Opponent : new Opponent { Name = "Opponent" }
        };
        onSuccess(new RaceStartResponse { OpponentGame = opponentGame, RepairCost = 0, MaintenanceCost = 0 });
    }
}
