/*
 * Bindable context for the team day race result view. Each value lives in an EZData Property,
 * exposed both as the Property object and as a plain get/set wrapper that reads and writes through
 * it. String values start empty, RequireClasses starts null, and the int values start at their
 * Property default.
 */
using System.Collections.Generic;
using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class VMTeamDayRaceResultContext : Context {

    /// <summary>
    /// Readonly, so anything holding HeaderTextProperty keeps the same instance while its value
    /// changes.
    /// </summary>
    readonly Property<string> privateHeaderTextProperty = new Property<string>(string.Empty);

    public Property<string> HeaderTextProperty {
        get {
            return privateHeaderTextProperty;
        }
    }

    /// <summary>
    /// Reads and writes go through the shared Property, so the wrapper and the Property object
    /// always agree.
    /// </summary>
    public string HeaderText {
        get {
            return HeaderTextProperty.GetValue();
        }
        set {
            HeaderTextProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Starts as null, not an empty list, so readers must handle null.
    /// </summary>
    readonly Property<List<CarClassTier>> privateRequireClassesProperty = new Property<List<CarClassTier>>(default(List<CarClassTier>));

    public Property<List<CarClassTier>> RequireClassesProperty {
        get {
            return privateRequireClassesProperty;
        }
    }

    public List<CarClassTier> RequireClasses {
        get {
            return RequireClassesProperty.GetValue();
        }
        set {
            RequireClassesProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Created without an explicit initial value.
    /// </summary>
    readonly Property<int> privateRequireCarIdProperty = new Property<int>();

    public Property<int> RequireCarIdProperty {
        get {
            return privateRequireCarIdProperty;
        }
    }

    /// <summary>
    /// Wrapper over RequireCarIdProperty.
    /// </summary>
    public int RequireCarId {
        get {
            return RequireCarIdProperty.GetValue();
        }
        set {
            RequireCarIdProperty.SetValue(value);
        }
    }

    readonly Property<string> privateTeamEventNameProperty = new Property<string>(string.Empty);

    public Property<string> TeamEventNameProperty {
        get {
            return privateTeamEventNameProperty;
        }
    }

    /// <summary>
    /// Wrapper over TeamEventNameProperty. Its value starts as an empty string.
    /// </summary>
    public string TeamEventName {
        get {
            return TeamEventNameProperty.GetValue();
        }
        set {
            TeamEventNameProperty.SetValue(value);
        }
    }

    readonly Property<int> privateWinsCountProperty = new Property<int>();

    public Property<int> WinsCountProperty {
        get {
            return privateWinsCountProperty;
        }
    }

    /// <summary>
    /// Wrapper over WinsCountProperty.
    /// </summary>
    public int WinsCount {
        get {
            return WinsCountProperty.GetValue();
        }
        set {
            WinsCountProperty.SetValue(value);
        }
    }

    readonly Property<int> privateLosesCountProperty = new Property<int>();

    public Property<int> LosesCountProperty {
        get {
            return privateLosesCountProperty;
        }
    }

    /// <summary>
    /// Wrapper over LosesCountProperty.
    /// </summary>
    public int LosesCount {
        get {
            return LosesCountProperty.GetValue();
        }
        set {
            LosesCountProperty.SetValue(value);
        }
    }

    readonly Property<int> privateTotalTeamPointsProperty = new Property<int>();

    public Property<int> TotalTeamPointsProperty {
        get {
            return privateTotalTeamPointsProperty;
        }
    }

    /// <summary>
    /// Wrapper over TotalTeamPointsProperty.
    /// </summary>
    public int TotalTeamPoints {
        get {
            return TotalTeamPointsProperty.GetValue();
        }
        set {
            TotalTeamPointsProperty.SetValue(value);
        }
    }

    readonly Property<string> privateMainTextProperty = new Property<string>(string.Empty);

    public Property<string> MainTextProperty {
        get {
            return privateMainTextProperty;
        }
    }

    /// <summary>
    /// Wrapper over MainTextProperty. Its value starts as an empty string.
    /// </summary>
    public string MainText {
        get {
            return MainTextProperty.GetValue();
        }
        set {
            MainTextProperty.SetValue(value);
        }
    }
}
