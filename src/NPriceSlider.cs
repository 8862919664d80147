/*
 * Holds the data-binding state for a price slider whose bound value is kept in relative form and
 * converted to a real value between Min and Max. SetMinMax sets the range, starts the current and
 * old values at Min and subscribes OnValueChange to the bound value, so it must run before changes
 * are tracked. After that, each change of ValueProperty recomputes the real value, snaps it to a
 * whole number for OverRev sliders, updates the match flag and fires the optional callback.
 */
using System;
using UnityEngine;

public class NPriceSlider : EZData.Context
{
    /// <summary>
    /// Slider user-specified min value. Used to convert rendering value to real value.
    /// </summary>
    public float Min;

    /// <summary>
    /// Slider user-specified max value. Used to convert rendering value to real value.
    /// </summary>
    public float Max;

    /// <summary>
    /// Callback fired on value change.
    /// </summary>
    private Action onChange;

    /// <summary>
    /// Type of slider
    /// </summary>
    public enum SliderType
    {
        /// <summary>
        /// OverRev is the only member, and the only slider type that OnValueChange rounds.
        /// </summary>
        OverRev = 12,
    }

    /// <summary>
    /// Type of slider
    /// </summary>
    public SliderType Type;

    public NPriceSlider(SliderType type, Action newOnChange = null)
    {
        Type = type;
        // The default argument allows this to be null; it is passed to FireEvent on every value
        // change.
        onChange = newOnChange;
    }

    /// <summary>
    /// Setup min and max
    /// </summary>
    /// <param name="min">Absolute minimum</param>
    /// <param name="max">Absolute maximum</param>
    public NPriceSlider SetMinMax(float min, float max)
    {
        Min = min;
        Max = max;

        // The current and old values both start at min, so ValuesMatch starts true and the real
        // and relative forms agree.
        var value = min;

        ValueProperty.SetValue(MathfUtils.ToRelative(value, Min, Max));
		// The handler is attached after the seeding write above, so that first write does not go
		// through OnValueChange.
		ValueProperty.OnChange += OnValueChange;    // register

        ValueRealProperty.SetValue(value);
        OldValueProperty.SetValue(MathfUtils.ToRelative(value, Min, Max));
        ValuesMatchProperty.SetValue(true);
        OldValueRealProperty.SetValue(value);

        return this;
    }

    /// <summary>
    /// Callback on value change
    /// </summary>
    private void OnValueChange()
    {
		var realValue = MathfUtils.FromRelative(Value, Min, Max);

        // For example, a relative value that maps to 3.6 gives 4; only OverRev sliders act on this
        // rounding, and other types keep 3.6.
        var roundedValue = Mathf.RoundToInt(realValue);

        if (Type == SliderType.OverRev && !MathfUtils.Equal(realValue, roundedValue))
        {
            // The snapped value is written back so the slider position matches the whole number,
            // and realValue is replaced so ValueReal gets it too.
            ValueProperty.SetValue(MathfUtils.ToRelative(roundedValue, Min, Max));
			realValue = roundedValue;
		}

		// The match flag compares relative values, so it is true while the slider sits at the
		// position stored in OldValue.
		ValuesMatchProperty.SetValue(MathfUtils.Equal(Value, OldValue));
        ValueRealProperty.SetValue(realValue);
        onChange.FireEvent();
    }

    private readonly EZData.StringProperty privateSliderNameProperty = new EZData.StringProperty();
    public EZData.StringProperty SliderNameProperty
    {
        get
        {
            return this.privateSliderNameProperty;
        }
    }

    public string SliderName
    {
        get
        {
            return this.SliderNameProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateValueProperty = new EZData.FloatProperty();
    public EZData.FloatProperty ValueProperty
    {
        get
        {
            return this.privateValueProperty;
        }
    }

    public float Value
    {
        get
        {
            return this.ValueProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateValueRealProperty = new EZData.FloatProperty();
    public EZData.FloatProperty ValueRealProperty
    {
        get
        {
            return this.privateValueRealProperty;
        }
    }

    public float ValueReal
    {
        get
        {
            return this.ValueRealProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateOldValueProperty = new EZData.FloatProperty();
    public EZData.FloatProperty OldValueProperty
    {
        get
        {
            return this.privateOldValueProperty;
        }
    }

    public float OldValue
    {
        get
        {
            return this.OldValueProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateOldValueRealProperty = new EZData.FloatProperty();
    public EZData.FloatProperty OldValueRealProperty
    {
        get
        {
            return this.privateOldValueRealProperty;
        }
    }

    public float OldValueReal
    {
        get
        {
            return this.OldValueRealProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateValuesMatchProperty = new EZData.BoolProperty();
    public EZData.BoolProperty ValuesMatchProperty
    {
        get
        {
            return this.privateValuesMatchProperty;
        }
    }

    public bool ValuesMatch
    {
        get
        {
            return this.ValuesMatchProperty.GetValue();
        }
    }

}
