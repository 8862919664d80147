using System;

/// <summary>
/// One tuning slider: its name, the value being edited and the value it had when tuning began
/// (both within the slider's range), and what a click or a drag on it does.
/// </summary>
public class NDataTuningSlider : EZData.Context
{
	public NDataTuningSlider(string sliderName, int value, int min, int max, float step, string format, Action<NDataTuningSlider> onClick, Action onChange)
	{
		SliderName = sliderName;
		ValueCurrent = new NDataIntValue(value, min, max, step, format);
		ValueOld = new NDataIntValue(value, min, max, step, format);
		OnSliderClick = () => onClick(this);
		OnSliderChange = onChange;
	}

	public string SliderName { get; private set; }

	public NDataIntValue ValueCurrent { get; private set; }

	public NDataIntValue ValueOld { get; private set; }

	public Action OnSliderClick { get; private set; }

	public Action OnSliderChange { get; private set; }

	public bool ValuesMatch
	{
		get { return ValueCurrent.Value == ValueOld.Value; }
	}
}
