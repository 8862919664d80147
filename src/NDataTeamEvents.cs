/*
 * Keeps a bindable list of team event entries, plus flags and registration fields that a view can
 * observe. FillList rebuilds the list from registration info. UpdateList refreshes only the
 * entries already present, matched by id. Both then recompute RegisteredEventId and raise one
 * collection refresh. The loading, stats, final-stats, name and status values are stored
 * properties that this class never writes itself.
 */
using System;
using System.Collections.Generic;
using EZData;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class NDataTeamEvents : Context
{
    public NDataTeamEvents()
    {
    }

    /// <summary>
    /// Replaces every entry, and each new entry is given this call's onJoin and onLeave actions; an
    /// empty events list leaves the list empty and RegisteredEventId at 0.
    /// </summary>
    public void FillList(List<TeamEventRegistrationInfo> events, bool eventStarted, GameEventManager gameEventManager, Action<int> onJoin, Action<int> onLeave)
    {
        List.Clear();
        foreach (var info in events)
            List.Add(new NDataTeamEvent(info, eventStarted, gameEventManager, onJoin, onLeave));
        // Runs before the refresh, so handlers reacting to it already read the new registered id.
        UpdateRegisteredEventId();
        List.InvokeOnCollectionRefresh();
    }

    /// <summary>
    /// Skips ids with no existing entry and keeps entries that are missing from events, so adding
    /// or removing events needs FillList; e.g. with ids 3 and 5 listed and events holding 5 and 7,
    /// only entry 5 is updated.
    /// </summary>
    public void UpdateList(List<TeamEventRegistrationInfo> events, bool eventStarted, GameEventManager gameEventManager)
    {
        foreach (var info in events)
        {
            var eventData = GetEventInfoById(info.Id);
            if (eventData != null)
                eventData.Update(info, eventStarted, gameEventManager);
        }
        UpdateRegisteredEventId();
        List.InvokeOnCollectionRefresh();
    }

    /// <summary>
    /// Linear scan that returns the first entry whose EventId equals id, or null when none does.
    /// </summary>
    public NDataTeamEvent GetEventInfoById(int id)
    {
        for (var i = 0; i < List.Count; ++i)
        {
            var eventData = List.GetItem(i);
            if (eventData.EventId.Equals(id))
            {
                return eventData;
            }
        }
        return null;
    }

    /// <summary>
    /// Resets to 0, then scans every entry, so 0 means none is registered and the last registered
    /// entry in list order wins; e.g. entries 4 and 9 both registered give 9.
    /// </summary>
    private void UpdateRegisteredEventId()
    {
        RegisteredEventId = 0;
        for (var i = 0; i < List.Count; ++i)
        {
            var eventData = List.GetItem(i);
            if (eventData.IsRegistered)
            {
                RegisteredEventId = eventData.EventId;
            }
        }
    }

    /// <summary>
    /// Each backing Property is readonly and created once, so bindings to these objects stay valid
    /// for the whole instance lifetime.
    /// </summary>
    private readonly Property<bool> privateLoadingProperty = new Property<bool>(false);

    public Property<bool> LoadingProperty
    {
        get
        {
            return privateLoadingProperty;
        }
    }

    public bool Loading
    {
        get
        {
            return LoadingProperty.GetValue();
        }
        set
        {
            LoadingProperty.SetValue(value);
        }
    }

    private readonly Collection<NDataTeamEvent> privateList = new Collection<NDataTeamEvent>(false);

    public Collection<NDataTeamEvent> List
    {
        get
        {
            return privateList;
        }
    }

    private readonly Property<int> privateRegisteredEventIdProperty = new Property<int>(0);

    public Property<int> RegisteredEventIdProperty
    {
        get
        {
            return privateRegisteredEventIdProperty;
        }
    }

    public int RegisteredEventId
    {
        get
        {
            return RegisteredEventIdProperty.GetValue();
        }
        set
        {
            RegisteredEventIdProperty.SetValue(value);
        }
    }

    private readonly Property<bool> privateStatsLoadingProperty = new Property<bool>(false);

    public Property<bool> StatsLoadingProperty
    {
        get
        {
            return privateStatsLoadingProperty;
        }
    }

    public bool StatsLoading
    {
        get
        {
            return StatsLoadingProperty.GetValue();
        }
        set
        {
            StatsLoadingProperty.SetValue(value);
        }
    }

    private readonly Property<bool> privateIsFinalStatsProperty = new Property<bool>(false);

    public Property<bool> IsFinalStatsProperty
    {
        get
        {
            return privateIsFinalStatsProperty;
        }
    }

    public bool IsFinalStats
    {
        get
        {
            return IsFinalStatsProperty.GetValue();
        }
        set
        {
            IsFinalStatsProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Unlike RegisteredEventId, name and status are not derived from the list, so callers must
    /// keep them in step with it.
    /// </summary>
    private readonly Property<string> privateRegisteredEventNameProperty = new Property<string>(string.Empty);

    public Property<string> RegisteredEventNameProperty
    {
        get
        {
            return privateRegisteredEventNameProperty;
        }
    }

    public string RegisteredEventName
    {
        get
        {
            return RegisteredEventNameProperty.GetValue();
        }
        set
        {
            RegisteredEventNameProperty.SetValue(value);
        }
    }

    private readonly Property<string> privateRegisteredEventStatusProperty = new Property<string>(string.Empty);

    public Property<string> RegisteredEventStatusProperty
    {
        get
        {
            return privateRegisteredEventStatusProperty;
        }
    }

    public string RegisteredEventStatus
    {
        get
        {
            return RegisteredEventStatusProperty.GetValue();
        }
        set
        {
            RegisteredEventStatusProperty.SetValue(value);
        }
    }
}
