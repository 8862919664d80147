/*
 * Wraps one car parameter in bindable EZData properties: a display name, a 0..1 fill value, a text
 * form, and, when a previous value is given, a signed difference text and an arrow angle. Every
 * constructor passes its arguments to the matching Update overload. The raw-float overloads
 * convert each number with MeasurementUnit.ToMU for the same attribute and then take the
 * MeasurementUnit path, so value, previous value and maximum all share one unit.
 */
using EZData;
using UnityEngine;
using UnityEngine.Assertions;

public class NDataContextCarParameter : Context
{
    private readonly Property<string>   _privateNameProperty = new Property<string>();
    private readonly Property<float>    _privateValueProperty = new Property<float>();
    private readonly Property<string>   _privateRepresentationProperty = new Property<string>();
    private readonly Property<string>   _privateDifferenceProperty = new Property<string>();
    private readonly Property<Vector3>  _privateDifferenceAngleProperty = new Property<Vector3>();
    /// <summary>
    /// Floor of the normalised Value range; at 0 the fill value is just the clamped ratio.
    /// </summary>
    private const    float              MINIMUM = 0f;

    public NDataContextCarParameter() { }
    public NDataContextCarParameter(MeasurementUnit mu, MeasurementUnit maxValue)
    {
        Update(mu, maxValue);
    }
    public NDataContextCarParameter(MeasurementUnit mu, MeasurementUnit old, MeasurementUnit maxValue)
    {
        Update(mu, old, maxValue);
    }

    public NDataContextCarParameter(EVTELIX.Network.Thrift.Model.UpgradeAttribute attribute, float val, float maxValue)
    {
        Update(MeasurementUnit.ToMU(attribute, val), MeasurementUnit.ToMU(attribute, maxValue));
    }
    public NDataContextCarParameter(EVTELIX.Network.Thrift.Model.UpgradeAttribute attribute, float val, float oldVal, float maxValue)
    {
        Update(MeasurementUnit.ToMU(attribute, val), MeasurementUnit.ToMU(attribute, oldVal), MeasurementUnit.ToMU(attribute, maxValue));
    }

    public void Update(MeasurementUnit mu, MeasurementUnit maxValue)
    {
        Name                = mu.Name;
        // Divides the metric by the maximum's metric, clamps to 0..1, then maps into MINIMUM..1.
        // For example, 150 against 200 gives 0.75, 250 against 200 gives 1, and a negative metric
        // gives 0.
        Value               = MINIMUM + (1f - MINIMUM) * Mathf.Clamp01(mu.metric / maxValue.metric);
        Representation      = mu.ToString() + mu.Suffix;
        // (0,90,0) is the neutral arrow pose. Setting it here means a plain update clears any up
        // or down arrow left by an earlier comparison.
        DifferenceAngle     = new Vector3(0f,90f,0f);
    }

    /// <summary>
    /// Fills the base fields first, then compares against old. Difference is written only when the
    /// two values differ, so for an equal pair it keeps whatever text it held before.
    /// </summary>
    public void Update(MeasurementUnit mu, MeasurementUnit old, MeasurementUnit maxValue)
    {
        Update(mu, maxValue);

        // The MeasurementUnit subtraction gives the signed change as a float; for example, 120
        // against an old 100 gives 20.
        float diff = mu - old;

        if (!Mathf.Approximately(diff, 0f))
        {
            // Wraps the raw change back into the same attribute's unit, so it prints with the same
            // format and suffix as the value.
            Difference = MeasurementUnit.ToMU(mu.attribute, diff).ToString() + mu.Suffix;
            // No rotation marks a gain, and a 180 degree turn about Z marks a loss, so one arrow
            // graphic can point either way.
            DifferenceAngle = diff > 0f ? Vector3.zero : new Vector3(0f, 0f, 180f);
        }
        else
        {
            // Repeats the neutral pose that the two-argument Update already set.
            DifferenceAngle = new Vector3(0f, 90f, 0f);
        }
    }

    /// <summary>
    /// Converts the raw attribute numbers with ToMU before delegating, with or without a previous
    /// value.
    /// </summary>
    public void Update(EVTELIX.Network.Thrift.Model.UpgradeAttribute attribute, float val, float maxValue)
    {
        Update(MeasurementUnit.ToMU(attribute, val), MeasurementUnit.ToMU(attribute, maxValue));
    }
    public void Update(EVTELIX.Network.Thrift.Model.UpgradeAttribute attribute, float val, float oldVal, float maxValue)
    {
        Update(MeasurementUnit.ToMU(attribute, val), MeasurementUnit.ToMU(attribute, oldVal), MeasurementUnit.ToMU(attribute, maxValue));
    }

    #region Properties
    /// <summary>
    /// Each field appears twice: the Property object for binding, and a plain get/set wrapper that
    /// reads or writes its value.
    /// </summary>
    public Property<string> NameProperty
    {
        get { return _privateNameProperty; }
    }

    public string Name
    {
        get { return NameProperty.GetValue(); }
        set { NameProperty.SetValue(value); }
    }

    public Property<float> ValueProperty
    {
        get { return _privateValueProperty; }
    }

    public float Value
    {
        get { return ValueProperty.GetValue(); }
        set { ValueProperty.SetValue(value); }
    }

    public Property<string> RepresentationProperty
    {
        get { return _privateRepresentationProperty; }
    }

    public string Representation
    {
        get { return RepresentationProperty.GetValue(); }
        set { RepresentationProperty.SetValue(value); }
    }

    public Property<string> DifferenceProperty
    {
        get { return _privateDifferenceProperty; }
    }

    public string Difference
    {
        get { return DifferenceProperty.GetValue(); }
        set { DifferenceProperty.SetValue(value); }
    }

    public Property<Vector3> DifferenceAngleProperty
    {
        get { return _privateDifferenceAngleProperty; }
    }

    public Vector3 DifferenceAngle
    {
        get { return DifferenceAngleProperty.GetValue(); }
        set { DifferenceAngleProperty.SetValue(value); }
    }
    #endregion
}
