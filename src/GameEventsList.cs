/*
 * Keeps a separate list of game event models for each player car, and every member reads and
 * writes the list of the car currently selected in the injected settings profile. RefillEvents
 * rebuilds that list from the car's own events. It then adds locked or placeholder entries for
 * event types that are still missing. Count, Contains and GetGameEventData read the list
 * afterward. Switching the current car makes every member work on a different list, while the
 * lists of other cars stay in the map unchanged.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

public partial class GameEventsList
{
    [Inject]
    private EVTELIX.Settings settings;

    private readonly Dictionary<EVTELIX.PlayerCars.PlayerCar, List<GameEventModel>> carEvents = new Dictionary<EVTELIX.PlayerCars.PlayerCar, List<GameEventModel>>();

    /// <summary>
    /// The first access for a car creates an empty list, so callers never get null. The car object
    /// is the dictionary key, so its equality decides which cars share a list.
    /// </summary>
    private List<GameEventModel> eventsList
    {
        get
        {
            var playerCar = settings.Profile.PlayerCars.CurrentCar;
            if (!carEvents.ContainsKey(playerCar))
            {
                carEvents[playerCar] = new List<GameEventModel>();
            }

            return carEvents[playerCar];
        }
    }

    public int Count { get { return eventsList.Count; } }

    public bool Contains(GameEventModel gameEventModel)
    {
        return eventsList.Contains(gameEventModel);
    }

    /// <summary>
    /// Returns the first model of the matching type, in list order. With allowLocked false, a
    /// locked match is skipped and the search goes on, so null can also mean that only locked
    /// entries of that type exist.
    /// </summary>
    public GameEventModel GetGameEventData(EventType eventType, bool allowLocked)
    {
        for (int i = 0; i < eventsList.Count; i++)
        {
            var gameEventModel = eventsList[i];
            if (gameEventModel.EventType.Equals(eventType))
            {
                if (allowLocked || !gameEventModel.IsLocked)
                {
                    return gameEventModel;
                }
            }
        }

        return null;
    }

    public void RefillEvents(GameEventManager gameEventManager)
    {
        var playerCar = settings.Profile.PlayerCars.CurrentCar;

        // Clearing first keeps repeated refills from stacking entries, since every later step only
        // checks whether a type already exists.
        eventsList.Clear();

        for (int i = 0; i < playerCar.Events.Count; i++)
        {
            eventsList.Add(gameEventManager.CreateGameEventModel(playerCar.Events[i]));
        }

        // A locked model is added only when no unlocked event of that type came from the car's
        // event list above.
        for (int i = 0; i < playerCar.LockedEvents.Count; i++)
        {
            var eventType = (EventType)playerCar.LockedEvents[i];
            if (GetGameEventData(eventType, false) == null)
            {
                eventsList.Add(gameEventManager.CreateLockedGameEventModel(eventType));
            }
        }

        // Training is looked up with allowLocked true, so any training entry, locked or not,
        // prevents the placeholder.
        if (GetGameEventData(EventType.TRAINING, true) == null)
        {
            eventsList.Add(gameEventManager.CreateFakeTrainingEvent());
        }

        if (settings.Profile.ShortTermStats != null)
        {
            if (GetGameEventData(EventType.SHORT_TERM_LEADERBOARD, false) == null)
            {
                eventsList.Add(gameEventManager.CreateFakeShortTermLeaderboardEvent(settings.Profile.ShortTermStats));
            }
        }

        if (settings.Profile.LeagueLeaderboardStats != null)
        {
            if (GetGameEventData(EventType.LEAGUE_LEADERBOARD, false) == null)
            {
                eventsList.Add(gameEventManager.CreateFakeLeagueLeaderboardEvent(settings.Profile.LeagueLeaderboardStats));
            }
        }

        // Team tournament gets a placeholder when the team group is unlocked and the player is in
        // a team, and a locked model otherwise. Both cases apply only when no unlocked team event
        // exists.
        if (settings.Profile.Locks.IsUnlocked(UnlockableContent.EVENT_GROUP_TEAM) && settings.Profile.IsInTeam)
        {
            if (GetGameEventData(EventType.TEAM_TOURNAMENT, false) == null)
            {
                eventsList.Add(gameEventManager.CreateFakeTeamEvent(null));
            }
        }
        else
        {
            if (GetGameEventData(EventType.TEAM_TOURNAMENT, false) == null)
            {
                eventsList.Add(gameEventManager.CreateLockedGameEventModel(EventType.TEAM_TOURNAMENT));
            }
        }
    }

    public void Clear()
    {
        eventsList.Clear();
    }
}
