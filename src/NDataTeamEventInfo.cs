/*
 * Holds the bindable state of a team event: whether the server reports it in progress, its name,
 * whether it is assigned and started, required car classes and car, timing, counts of teams,
 * participants and members, points collected, and a text about remaining races. Values live in
 * private readonly EZData property fields. Each is exposed as a property object for binding and as
 * a typed getter and setter over GetValue and SetValue(value, true). Clear resets most values
 * through the public setters, so bound views see each reset.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;


/// <summary>
/// CarClassTierKey, used by RequireClasses, comes from the network model namespace imported above.
/// </summary>
public class NDataTeamEventInfo : EZData.Context
{
    private readonly EZData.Property<bool> privateIsTeamEventServerInProgressProperty = new EZData.Property<bool>(false);
    private readonly EZData.Property<string> privateEventNameProperty = new EZData.Property<string>(string.Empty);
    private readonly EZData.Property<bool> privateIsTeamEventAssignedProperty = new EZData.Property<bool>(false);
    private readonly EZData.Property<bool> privateIsTeamEventStartedProperty = new EZData.Property<bool>(false);
    private readonly EZData.Property<bool> privateIsTeamEventStartedAssignableProperty = new EZData.Property<bool>(false);
    /// <summary>
    /// Required classes start as null rather than an empty list, and Clear sets null again, so
    /// readers must handle null as well as empty.
    /// </summary>
    private readonly EZData.Property<List<CarClassTierKey>> privateRequireClassesProperty = new EZData.Property<List<CarClassTierKey>>(null);
    private readonly EZData.Property<int> privateRequireCarIdProperty = new EZData.Property<int>(0);
    /// <summary>
    /// The start time is a plain int that starts at 0, and this class does no conversion on it.
    /// </summary>
    private readonly EZData.Property<int> privateStartTimeProperty = new EZData.Property<int>(0);
    private readonly EZData.Property<int> privateCurrentDayProperty = new EZData.Property<int>(0);
    private readonly EZData.Property<int> privateTeamsCountProperty = new EZData.Property<int>(0);
    private readonly EZData.Property<int> privateParticipantsCountProperty = new EZData.Property<int>(0);
    private readonly EZData.Property<int> privateMembersCountProperty = new EZData.Property<int>(0);
    /// <summary>
    /// Assignable starts false, but Clear leaves it alone, so it keeps whatever was last set.
    /// </summary>
    private readonly EZData.Property<bool> privateAssignableProperty = new EZData.Property<bool>(false);
    private readonly EZData.Property<int> privatePointsCollectedProperty = new EZData.Property<int>(0);
    /// <summary>
    /// Created without a start value, so RestRacesInfo begins at the property's parameterless
    /// default, while Clear sets it to string.Empty instead.
    /// </summary>
    private readonly EZData.Property<string> _privateRestRacesInfoProperty = new EZData.Property<string>();

    /// <summary>
    /// Resets through the public setters rather than the fields, so each change goes out through
    /// SetValue(value, true) like any other assignment. IsTeamEventStartedAssignable and Assignable
    /// are not reset here and keep their values across Clear.
    /// </summary>
    public void Clear()
    {
        IsTeamEventServerInProgress = false;
        EventName = string.Empty;
        IsTeamEventAssigned = false;
        IsTeamEventStarted = false;
        // Null, not an empty list, which matches the field's start value.
        RequireClasses = null;
        RequireCarId = 0;
        StartTime = 0;
        CurrentDay = 0;
        TeamsCount = 0;
        ParticipantsCount = 0;
        MembersCount = 0;
        PointsCollected = 0;
        // An empty string here, which can differ from the value the field held before its first
        // assignment.
        RestRacesInfo = string.Empty;
    }

    public EZData.Property<bool> IsTeamEventServerInProgressProperty
    {
        get
        {
            return this.privateIsTeamEventServerInProgressProperty;
        }
    }

    public bool IsTeamEventServerInProgress
    {
        get
        {
            return this.IsTeamEventServerInProgressProperty.GetValue();
        }
        set
        {
            this.IsTeamEventServerInProgressProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> EventNameProperty
    {
        get
        {
            return this.privateEventNameProperty;
        }
    }

    public string EventName
    {
        get
        {
            return this.EventNameProperty.GetValue();
        }
        set
        {
            this.EventNameProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsTeamEventAssignedProperty
    {
        get
        {
            return this.privateIsTeamEventAssignedProperty;
        }
    }

    public bool IsTeamEventAssigned
    {
        get
        {
            return this.IsTeamEventAssignedProperty.GetValue();
        }
        set
        {
            this.IsTeamEventAssignedProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsTeamEventStartedProperty
    {
        get
        {
            return this.privateIsTeamEventStartedProperty;
        }
    }

    public bool IsTeamEventStarted
    {
        get
        {
            return this.IsTeamEventStartedProperty.GetValue();
        }
        set
        {
            this.IsTeamEventStartedProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsTeamEventStartedAssignableProperty
    {
        get
        {
            return this.privateIsTeamEventStartedAssignableProperty;
        }
    }

    public bool IsTeamEventStartedAssignable
    {
        get
        {
            return this.IsTeamEventStartedAssignableProperty.GetValue();
        }
        set
        {
            // Unlike IsTeamEventStarted, this flag is not reset by Clear.
            this.IsTeamEventStartedAssignableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<List<CarClassTierKey>> RequireClassesProperty
    {
        get
        {
            return this.privateRequireClassesProperty;
        }
    }

    public List<CarClassTierKey> RequireClasses
    {
        get
        {
            return this.RequireClassesProperty.GetValue();
        }
        set
        {
            // The list is stored by reference. Adding to it or removing from it afterwards does
            // not pass through this setter.
            this.RequireClassesProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> RequireCarIdProperty
    {
        get
        {
            return this.privateRequireCarIdProperty;
        }
    }

    public int RequireCarId
    {
        get
        {
            return this.RequireCarIdProperty.GetValue();
        }
        set
        {
            // 0 is both the start value and the value Clear restores.
            this.RequireCarIdProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> StartTimeProperty
    {
        get
        {
            return this.privateStartTimeProperty;
        }
    }

    public int StartTime
    {
        get
        {
            return this.StartTimeProperty.GetValue();
        }
        set
        {
            this.StartTimeProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> CurrentDayProperty
    {
        get
        {
            return this.privateCurrentDayProperty;
        }
    }

    public int CurrentDay
    {
        get
        {
            return this.CurrentDayProperty.GetValue();
        }
        set
        {
            // Clear sets the day back to 0. No range is checked here.
            this.CurrentDayProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> TeamsCountProperty
    {
        get
        {
            return this.privateTeamsCountProperty;
        }
    }

    public int TeamsCount
    {
        get
        {
            return this.TeamsCountProperty.GetValue();
        }
        set
        {
            this.TeamsCountProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> ParticipantsCountProperty
    {
        get
        {
            return this.privateParticipantsCountProperty;
        }
    }

    public int ParticipantsCount
    {
        get
        {
            return this.ParticipantsCountProperty.GetValue();
        }
        set
        {
            // The participant, team and member counts are independent ints, and nothing keeps them
            // consistent with each other.
            this.ParticipantsCountProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> MembersCountProperty
    {
        get
        {
            return this.privateMembersCountProperty;
        }
    }

    public int MembersCount
    {
        get
        {
            return this.MembersCountProperty.GetValue();
        }
        set
        {
            this.MembersCountProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> AssignableProperty
    {
        get
        {
            return this.privateAssignableProperty;
        }
    }

    public bool Assignable
    {
        get
        {
            return this.AssignableProperty.GetValue();
        }
        set
        {
            // Clear never touches this flag.
            this.AssignableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> PointsCollectedProperty
    {
        get
        {
            return this.privatePointsCollectedProperty;
        }
    }

    public int PointsCollected
    {
        get
        {
            return this.PointsCollectedProperty.GetValue();
        }
        set
        {
            // Clear sets the points back to 0.
            this.PointsCollectedProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> RestRacesInfoProperty
    {
        get
        {
            return this._privateRestRacesInfoProperty;
        }
    }

    public string RestRacesInfo
    {
        get
        {
            return this.RestRacesInfoProperty.GetValue();
        }
        set
        {
            // Stored as given, and Clear is the only code here that writes string.Empty to it.
            this.RestRacesInfoProperty.SetValue(value, true);
        }
    }
}
