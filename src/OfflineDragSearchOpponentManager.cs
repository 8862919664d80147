/*
 * Finds a drag opponent locally by creating a bot on the 1/8 mile and reporting it through the
 * inherited search-success path.
 */
using System;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

public class OfflineDragSearchOpponentManager : DragSearchOpponentManager
{
    [Inject]
    private OfflineModeManager offlineModeManager;

    private RaceTrack[] tracksPool = new[] { RaceTrack.DragStripV2Day, RaceTrack.SaltLakeV2Day };

    public OfflineDragSearchOpponentManager()
    {
    }

    public override void SendSearchOpponentRequest(Action<OpponentGame> onSuccess = null, Action onFailure = null)
    {
        var track = RaceTrack.SaltLakeV2Day;
        // The first call races on DragStripV2Day, the second on SaltLakeV2Day, and every later one
        // falls back to SaltLakeV2Day.
        if (tracksPool.Length > 0)
        {
            track = tracksPool[0];
            tracksPool = tracksPool.Skip(1).ToArray();
        }
        SimpleRealtimeSearchOpponentResponse response = new SimpleRealtimeSearchOpponentResponse();
        response.Race = new RealtimeRace();
        response.Race.RaceTrack = track;
        response.Race.Distance = Distance.DISTANCE_1_8;
        response.Race.Opponent = offlineModeManager.CreateOpponentGame(null, null);

        // The timer exists only while OnOpponentSearchSuccess runs and is cleared right after.
        Timer = new AttempsTimerExtended(0.5f, 60);
        OnOpponentSearchSuccess(response, onSuccess);
        Timer = null;
    }
}
