using System;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Racing an event: the race's start and end, as the server answers them.
/// </summary>
public abstract partial class GameEventManager
{
    [Inject]
    protected EVTELIX.Network.Client client;

    /// <summary>
    /// The server's start of the event's next race: the opponent's recorded game and the costs.
    /// </summary>
    protected abstract void RequestRaceStart(GameEvent gameEvent, Action<RaceStartResponse> onSuccess, Action<Exception> onFailure);

    /// <summary>
    /// Starts the event's next race; the answer is kept on the event (RaceStartResponse).
    /// </summary>
    public virtual void StartRace(GameEvent gameEvent, Action onSuccess, Action onFailure)
    {
        RequestRaceStart(gameEvent, response =>
        {
            gameEvent.RaceStartResponse = response;
            onSuccess.Fire();
        }, exception => onFailure.Fire());
    }

    /// <summary>
    /// Sends the player's race; the server's verdict is kept on the event (RaceEndResponse). The
    /// opponent's time is the one its recorded game holds.
    /// </summary>
    public virtual void EndRace(GameEvent gameEvent, RaceDetails details, Action onSuccess, Action onFailure, bool cheatWin, bool disqualified)
    {
        PlayerCar playerCar = settings.Profile.PlayerCars.CurrentCar;
        client.GameEventEnd(gameEvent, settings.Profile, playerCar, details, cheatWin, disqualified, null, null, details != null && details.EngineBlown,
            gameEvent.GetOpponentGame().RaceDetails.RaceTime, onSuccess, onFailure, exception => onFailure.Fire());
    }
}
