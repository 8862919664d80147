using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The event picked on the map. The pick is kept per car (PlayerCar.MapSelectedEventType), so
/// each car comes back to its own event.
/// </summary>
public partial class GameEventsList
{
    /// <summary>
    /// Raised when another event is picked or the picked one takes another distance.
    /// </summary>
    public event Action OnSelectionChange;

    /// <summary>
    /// Raised when the picked event's data changed, e.g. once its race is prepared.
    /// </summary>
    public event Action OnSelectionRefresh;

    /// <summary>
    /// The picked type; training, which every car has, when none is picked.
    /// </summary>
    public EventType SelectedEventType
    {
        get { return settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType ?? EventType.TRAINING; }
    }

    /// <summary>
    /// The picked event, locked or not; null when the list lacks it.
    /// </summary>
    public GameEventModel SelectedEvent
    {
        get { return GetGameEventData(SelectedEventType, true); }
    }

    /// <summary>
    /// The picked event is in the list and open, so its briefing can be shown.
    /// </summary>
    public bool IsSelectedElementValid()
    {
        var selected = SelectedEvent;
        return selected != null && !selected.IsLocked;
    }

    public GameEventModel GetGameEventData(EventType eventType)
    {
        return GetGameEventData(eventType, false);
    }

    /// <summary>
    /// The events of the given types, in list order; locked ones only when allowLocked.
    /// </summary>
    public List<GameEventModel> GetGameEventDatasNewList(bool allowLocked, params EventType[] eventTypes)
    {
        var result = new List<GameEventModel>();
        foreach (var gameEventModel in eventsList)
        {
            if (Array.IndexOf(eventTypes, gameEventModel.EventType) >= 0 && (allowLocked || !gameEventModel.IsLocked))
                result.Add(gameEventModel);
        }
        return result;
    }

    public void SelectEventByType(EventType eventType)
    {
        settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = eventType;
        OnSelectionChange.Fire();
    }

    /// <summary>
    /// Races the picked event at another distance: its prepared race no longer fits and is dropped.
    /// </summary>
    public void ChangeSelectedEventDistance(Distance distance)
    {
        var gameEvent = settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();
        if (gameEvent == null || gameEvent.CurrentDistance == distance)
            return;
        gameEvent.ManualDistance = distance;
        gameEvent.InvalidateRacePrepareResponse();
        UpdateEvent(gameEvent);
        OnSelectionChange.Fire();
    }

    /// <summary>
    /// Shows the event's current data in its entry.
    /// </summary>
    public void UpdateEvent(GameEvent gameEvent)
    {
        var gameEventModel = GetGameEventData(gameEvent.Type, true);
        if (gameEventModel == null)
            return;
        gameEventModel.UpdateData(gameEvent);
        if (gameEvent.Type == SelectedEventType)
            OnSelectionRefresh.Fire();
    }
}
