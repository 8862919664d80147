using EZData;
using EVTELIX;
using EVTELIX.BinarySerialized;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX.Network;

/// <summary>
/// One row of the tuning test runs table. It holds preformatted strings for the run's place,
/// acceleration times, top speed, two split times and final time.
/// </summary>
public class NDataTuningStatsRaceData : EZData.Context
{
    #region Properties

    public readonly Distance Distance;
    public readonly TuningTestRaceData RaceData;

    private readonly BoolProperty privateIsEvenProperty = new BoolProperty();
    private readonly Property<string> privatePlaceProperty = new Property<string>();
    private readonly Property<string> privateAccelerate1Property = new Property<string>();
    private readonly Property<string> privateAccelerate2Property = new Property<string>();
    private readonly Property<string> privateTopSpeedProperty = new Property<string>();
    private readonly Property<string> privateTimeQuarterProperty = new Property<string>();
    private readonly Property<string> privateTimeHalfProperty = new Property<string>();
    private readonly Property<string> privateFinalTimeProperty = new Property<string>();

    #endregion

    /// <summary>
    /// index is the 1-based position within its distance. It drives both the place text and the
    /// alternating row shading.
    /// </summary>
    public NDataTuningStatsRaceData(int index, Distance distance, TuningTestRaceData raceData) 
    {
        Distance = distance;
        RaceData = raceData;

        // Rows 1, 3 and 5 get false and rows 2 and 4 get true, which gives the alternating stripe.
        IsEvenProperty.SetValue(index % 2 == 0, true);
        PlaceProperty.SetValue(index.ToString("0"), true);
        // A time of zero or less means the run has no recorded value, so the localized "labelNA"
        // text is shown instead.
        Accelerate1Property.SetValue(raceData.time60 > 0 ?  raceData.time60.ToLocalizedSec(2, true) : "labelNA".Localize(), true);
        Accelerate2Property.SetValue(raceData.time100 > 0 ?  raceData.time100.ToLocalizedSec(2, true) : "labelNA".Localize(), true);
        // Top speed has no zero check, unlike the acceleration times, so a zero speed is still
        // formatted as a number.
        TopSpeedProperty.SetValue(raceData.topSpeed.ToLocalizedSpeed(2, true), true);

        // The split checkpoints here must match the headers chosen in
        // VMTuningStatsContext.SelectDistance, or the columns will be labelled wrongly. For any
        // distance not listed, the three time fields stay null.
        if (Distance == Distance.DISTANCE_1)
        {
            TimeQuarterProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_4).ToLocalizedSec(2, true), true);
            TimeHalfProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_2).ToLocalizedSec(2, true), true);
            FinalTimeProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1).ToLocalizedSec(2, true), true);
        }
        else if(Distance == Distance.DISTANCE_1_2)
        {
            TimeQuarterProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_8).ToLocalizedSec(2, true), true);
            TimeHalfProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_4).ToLocalizedSec(2, true), true);
            FinalTimeProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_2).ToLocalizedSec(2, true), true);
        }
        else if(Distance == Distance.DISTANCE_1_4)
        {
            TimeQuarterProperty.SetValue(raceData.GetTime(Distance.DISTANCE_330FT).ToLocalizedSec(2, true), true);
            TimeHalfProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_8).ToLocalizedSec(2, true), true);
            FinalTimeProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_4).ToLocalizedSec(2, true), true);
        }
        else if(Distance == Distance.DISTANCE_1_8)
        {
            TimeQuarterProperty.SetValue(raceData.GetTime(Distance.DISTANCE_165FT).ToLocalizedSec(2, true), true);
            TimeHalfProperty.SetValue(raceData.GetTime(Distance.DISTANCE_330FT).ToLocalizedSec(2, true), true);
            FinalTimeProperty.SetValue(raceData.GetTime(Distance.DISTANCE_1_8).ToLocalizedSec(2, true), true);
        }
    }

    #region Properties Accessors
    /// <summary>
    /// Gets the is even property.
    /// </summary>
    /// <value>
    /// The is even property.
    /// </value>
    public BoolProperty IsEvenProperty
    {
        get
        {
            return this.privateIsEvenProperty;
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is even.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is even; otherwise, <c>false</c>.
    /// </value>
    public bool IsEven
    {
        get
        {
            return this.IsEvenProperty.GetValue();
        }
    }
    /// <summary>
    /// Gets the place property.
    /// </summary>
    /// <value>
    /// The place property.
    /// </value>
    public Property<string> PlaceProperty
    {
        get
        {
            return this.privatePlaceProperty;
        }
    }

    /// <summary>
    /// Gets the place.
    /// </summary>
    /// <value>
    /// The place.
    /// </value>
    public string Place
    {
        get
        {
            return this.PlaceProperty.GetValue();
        }
    }
    /// <summary>
    /// Gets the accelerate1 property.
    /// </summary>
    /// <value>
    /// The accelerate1 property.
    /// </value>
    public Property<string> Accelerate1Property
    {
        get
        {
            return this.privateAccelerate1Property;
        }
    }

    /// <summary>
    /// Gets the accelerate1.
    /// </summary>
    /// <value>
    /// The accelerate1.
    /// </value>
    public string Accelerate1
    {
        get
        {
            return this.Accelerate1Property.GetValue();
        }
    }
    /// <summary>
    /// Gets the accelerate2 property.
    /// </summary>
    /// <value>
    /// The accelerate2 property.
    /// </value>
    public Property<string> Accelerate2Property
    {
        get
        {
            return this.privateAccelerate2Property;
        }
    }

    /// <summary>
    /// Gets the accelerate2.
    /// </summary>
    /// <value>
    /// The accelerate2.
    /// </value>
    public string Accelerate2
    {
        get
        {
            return this.Accelerate2Property.GetValue();
        }
    }

    /// <summary>
    /// Gets the top speed property.
    /// </summary>
    /// <value>
    /// The top speed property.
    /// </value>
    public Property<string> TopSpeedProperty
    {
        get
        {
            return this.privateTopSpeedProperty;
        }
    }

    /// <summary>
    /// Gets the top speed.
    /// </summary>
    /// <value>
    /// The top speed.
    /// </value>
    public string TopSpeed
    {
        get
        {
            return this.TopSpeedProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the time quarter property.
    /// </summary>
    /// <value>
    /// The time quarter property.
    /// </value>
    public Property<string> TimeQuarterProperty
    {
        get
        {
            return this.privateTimeQuarterProperty;
        }
    }

    /// <summary>
    /// Gets the time quarter.
    /// </summary>
    /// <value>
    /// The time quarter.
    /// </value>
    public string TimeQuarter
    {
        get
        {
            return this.TimeQuarterProperty.GetValue();
        }
    }
    /// <summary>
    /// Gets the time half property.
    /// </summary>
    /// <value>
    /// The time half property.
    /// </value>
    public Property<string> TimeHalfProperty
    {
        get
        {
            return this.privateTimeHalfProperty;
        }
    }

    /// <summary>
    /// Gets the time half.
    /// </summary>
    /// <value>
    /// The time half.
    /// </value>
    public string TimeHalf
    {
        get
        {
            return this.TimeHalfProperty.GetValue();
        }
    }
    /// <summary>
    /// Gets the final time property.
    /// </summary>
    /// <value>
    /// The final time property.
    /// </value>
    public Property<string> FinalTimeProperty
    {
        get
        {
            return this.privateFinalTimeProperty;
        }
    }

    /// <summary>
    /// Gets the final time.
    /// </summary>
    /// <value>
    /// The final time.
    /// </value>
    public string FinalTime
    {
        get
        {
            return this.FinalTimeProperty.GetValue();
        }
    }

    #endregion

}
