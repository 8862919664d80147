using UnityEngine;
using System.Collections.Generic;
using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using TuningTestRaceData = EVTELIX.BinarySerialized.TuningTestRaceData;
using System;
using UnityEngine.UI;

/// <summary>
/// Bindable state for the tuning test runs table: one row per run across all distances, plus
/// headers for the two split columns of the selected distance.
/// </summary>
public class VMTuningStatsContext : EZData.Context
{

    private readonly Property<string> privateSelectedDistanceProperty = new Property<string>();
    private readonly Collection<NDataTuningStatsRaceData> privateDataListProperty = new Collection<NDataTuningStatsRaceData>(false);
    private readonly Property<string> privateDistanceQuarterProperty = new Property<string>();
    private readonly Property<string> privateDistanceHalfProperty = new Property<string>();
    

    public VMTuningStatsContext()
    {
    }

    /// <summary>
    /// Rows for every distance are kept in one list. Each distance restarts its numbering at 1, so
    /// the view is expected to filter rows by distance.
    /// </summary>
    public void FillData( EVTELIX.BinarySerialized.CarTuningTestRaces races)
    {
        DataList.Clear();

        // Rows are grouped in enum declaration order. Within a group they follow the order
        // GetRacesList returns.
        foreach (Distance distance in (Distance[])Enum.GetValues(typeof(Distance)))
        {
            List<TuningTestRaceData> racesList = races.GetRacesList(distance);
            // Numbering starts at 1, so the first row of each distance gets place "1" and IsEven
            // false.
            int count = 1;
            foreach(TuningTestRaceData race in racesList)
            {
                DataList.Add(new NDataTuningStatsRaceData(count, distance, race));
                count++;
            }
        }
    }

    /// <summary>
    /// The distanceString must match a Distance enum name. Any other value updates SelectedDistance
    /// but leaves both split headers unchanged.
    /// </summary>
    public void SelectDistance(string distanceString)
    {
        SelectedDistanceProperty.SetValue(distanceString, true);

        // Each race distance shows two earlier checkpoints. For example, DISTANCE_1 splits at 1/4
        // and 1/2, and DISTANCE_1_8 at 165 ft and 330 ft. This table must match the one in
        // NDataTuningStatsRaceData.
        if (distanceString.Equals(Distance.DISTANCE_1.ToString()))
        {
            DistanceQuarterProperty.SetValue(Distance.DISTANCE_1_4.Localize(), true);
            DistanceHalfProperty.SetValue(Distance.DISTANCE_1_2.Localize(), true);
        }
        else if (distanceString.Equals(Distance.DISTANCE_1_2.ToString()))
        {
            DistanceQuarterProperty.SetValue(Distance.DISTANCE_1_8.Localize(), true);
            DistanceHalfProperty.SetValue(Distance.DISTANCE_1_4.Localize(), true);
        }
        else if (distanceString.Equals(Distance.DISTANCE_1_4.ToString()))
        {
            DistanceQuarterProperty.SetValue(Distance.DISTANCE_330FT.Localize(), true);
            DistanceHalfProperty.SetValue(Distance.DISTANCE_1_8.Localize(), true);
        }
        else if (distanceString.Equals(Distance.DISTANCE_1_8.ToString()))
        {
            DistanceQuarterProperty.SetValue(Distance.DISTANCE_165FT.Localize(), true);
            DistanceHalfProperty.SetValue(Distance.DISTANCE_330FT.Localize(), true);
        }

    }

    #region Properties Accessors
    /// <summary>
    /// Gets the selected distance property.
    /// </summary>
    /// <value>
    /// The selected distance property.
    /// </value>
    public Property<string> SelectedDistanceProperty
    {
        get
        {
            return this.privateSelectedDistanceProperty;
        }
    }

    /// <summary>
    /// Gets the selected distance.
    /// </summary>
    /// <value>
    /// The selected distance.
    /// </value>
    public string SelectedDistance
    {
        get
        {
            return this.SelectedDistanceProperty.GetValue();
        }
    }
    /// <summary>
    /// Gets the data list property.
    /// </summary>
    /// <value>
    /// The data list property.
    /// </value>
    public Collection<NDataTuningStatsRaceData> DataList
    {
        get
        {
            return this.privateDataListProperty;
        }
    }
    /// <summary>
    /// Gets the distance quarter property.
    /// </summary>
    /// <value>
    /// The distance quarter property.
    /// </value>
    public Property<string> DistanceQuarterProperty
    {
        get
        {
            return this.privateDistanceQuarterProperty;
        }
    }

    /// <summary>
    /// Gets the distance quarter.
    /// </summary>
    /// <value>
    /// The distance quarter.
    /// </value>
    public string DistanceQuarter
    {
        get
        {
            return this.DistanceQuarterProperty.GetValue();
        }
    }
    /// <summary>
    /// Gets the distance half property.
    /// </summary>
    /// <value>
    /// The distance half property.
    /// </value>
    public Property<string> DistanceHalfProperty
    {
        get
        {
            return this.privateDistanceHalfProperty;
        }
    }

    /// <summary>
    /// Gets the distance half.
    /// </summary>
    /// <value>
    /// The distance half.
    /// </value>
    public string DistanceHalf
    {
        get
        {
            return this.DistanceHalfProperty.GetValue();
        }
    }

    #endregion
}
