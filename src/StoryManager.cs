/*
 * Sends lobby sync and career race start and end requests through the injected client, and copies
 * the returned online-player count and career data into the shared settings profile. The career
 * timestamp stored by LobbySync or EndRace is sent back as CareerLastModified on the next
 * LobbySync. Each method reports through callbacks: success, sync lost or failure.
 */
using System;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class StoryManager : InjectReceiver
{
    public event Action OnOnlinePlayersCountChange;

    [Inject]
    private Client client;
    
	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private Analytics analytics;

    public virtual void LobbySync(Action onSuccess)
    {
        LobbySyncRequest ls = new LobbySyncRequest();
        EventsVersions v = new EventsVersions();
        v.CareerLastModified = settings.Profile.LastCareerModified;
        ls.EventsVersions = v;
        // No failure callback is passed here. onSuccess runs after whichever updates apply, even
        // when neither field is present.
        client.Send<LobbySyncRequest, LobbySyncResponse>(Operation.LOBBY_SYNC, ls, response => {
            // The __isset flags mark fields present in the response. Absent fields leave the
            // settings unchanged.
            if (response.__isset.onlinePlayersCount)
            {
                settings.UsersOnline = response.OnlinePlayersCount;
                OnOnlinePlayersCountChange.Fire();
            }
            if (response.__isset.career)
            {
                settings.Profile.Career = response.Career;
                settings.Profile.LastCareerModified = response.Career.LastModified;
            }
            onSuccess();
        }, null);
    }

    public virtual void StartRace(Action<CareerRaceStartResponse> onSuccess, Action onSyncLost, Action onFailure)
    {
        client.SendObsolete<CareerRaceStartRequest, CareerRaceStartResponse>(Operation.CAREER_RACE_START, new CareerRaceStartRequest(),
                              response => {
            // A SYNCHRONIZATION_LOST error goes only to onSyncLost, so the analytics event and
            // onSuccess are skipped. Any other response, including other errors, counts as a
            // start.
            if(response.__isset.error && response.Error == ResponseError.SYNCHRONIZATION_LOST) {
                onSyncLost.Fire();
            } else {
                analytics.LogRaceStart(EventType.CAREER);
                onSuccess.Fire(response);
            }
        }, ex => { onFailure(); });
    }

    public virtual void EndRace(string token, RaceDetails raceDetails, Action<CareerRaceEndResponse> onEndSuccess, Action onSyncLost, Action<Exception> onFailure, bool cheatWin, bool disqualified)
    {
        CareerRaceEndRequest request = new CareerRaceEndRequest { Token = token };
        // Race details, cheat win and disqualified are assigned to the request only when given as
        // non-null or true.
        if(raceDetails != null) {
            request.RaceDetails = raceDetails;
        }
        if(cheatWin) {
            request.CheatWin = true;
        }
        if(disqualified) {
            request.Disqualified = true;
        }
        client.SendObsolete<CareerRaceEndRequest, CareerRaceEndResponse>(Operation.CAREER_RACE_END, request,
                                    response => {
            // This follows the same sync-lost rule as StartRace. The career is updated only on the
            // other path, before onEndSuccess, so the callback sees the stored profile.
            if(response.__isset.error && response.Error == ResponseError.SYNCHRONIZATION_LOST) {
                onSyncLost.Fire();
            } else {
                if (response.__isset.career)
                {
                    settings.Profile.Career = response.Career;
                    settings.Profile.LastCareerModified = response.Career.LastModified;
                }
                
                onEndSuccess.Fire(response);
            }
        },
                                    onFailure);
    }

   
}
