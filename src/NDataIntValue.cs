using UnityEngine;

/// <summary>
/// Bindable whole number within a range, as a slider edits it: the value, its place in the range
/// from 0 to 1, and its text in the given number format.
/// </summary>
public class NDataIntValue : EZData.Context
{
    private readonly int min;
    private readonly int max;
    private readonly float step;
    private readonly string format;

    private readonly EZData.Property<int> privateValueProperty = new EZData.Property<int>();
    private readonly EZData.Property<float> privateValuePercent01Property = new EZData.Property<float>();
    private readonly EZData.Property<string> privateValueRepresentationProperty = new EZData.Property<string>();

    public NDataIntValue(int value, int min, int max, float step, string format)
    {
        this.min = min;
        this.max = max;
        this.step = step;
        this.format = format;
        Value = value;
    }

    public EZData.Property<int> ValueProperty
    {
        get { return privateValueProperty; }
    }

    /// <summary>
    /// Setting the value also moves ValuePercent01 and ValueRepresentation.
    /// </summary>
    public int Value
    {
        get { return ValueProperty.GetValue(); }
        set
        {
            ValueProperty.SetValue(value);
            Refresh();
        }
    }

    public EZData.Property<float> ValuePercent01Property
    {
        get { return privateValuePercent01Property; }
    }

    public float ValuePercent01
    {
        get { return ValuePercent01Property.GetValue(); }
    }

    public EZData.Property<string> ValueRepresentationProperty
    {
        get { return privateValueRepresentationProperty; }
    }

    public string ValueRepresentation
    {
        get { return ValueRepresentationProperty.GetValue(); }
    }

    /// <summary>
    /// Sets the value at the given place in the range, rounded to a whole number of steps from the
    /// minimum. Example: range 0..1000, step 50, percent 0.33 gives 350.
    /// </summary>
    public void FromPercent01(float percent)
    {
        float raw = Mathf.Lerp(min, max, Mathf.Clamp01(percent)) - min;
        if (step > 0f)
        {
            raw = Mathf.Round(raw / step) * step;
        }
        Value = Mathf.Clamp(min + Mathf.RoundToInt(raw), min, max);
    }

    private void Refresh()
    {
        ValuePercent01Property.SetValue(max == min ? 0f : Mathf.Clamp01((float)(Value - min) / (max - min)));
        ValueRepresentationProperty.SetValue(Value.ToString(format));
    }
}
