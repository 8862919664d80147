/*
 * Wraps a Unity Slider with a label, a value text, a coloured tab and a toggle. The slider keeps a
 * raw value, and the text shows that value times a multiplier. The setters return the instance so
 * they chain after Init. The single callback set by SetCallback is reached from both the slider
 * listener and the toggle listener.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TuningSlider : MonoBehaviour
{
	[SerializeField]
	private Text label;
	[SerializeField]
	private Slider slider;
	[SerializeField]
	private Text value;
	[SerializeField]
	private Image tabColor;
	[SerializeField]
	private Toggle toggle;

	public float CurrentVal
	{
		get
		{
			return slider.value;
		}
		set
		{
			// Unity's Slider invokes onValueChanged whenever value is set. The event is swapped
			// for an empty one during the write so a programmatic update does not switch the
			// toggle on or run the callback. The text is then refreshed by hand.
			var oldEvent = slider.onValueChanged;
			slider.onValueChanged = new Slider.SliderEvent();
			slider.value = value;
			slider.onValueChanged = oldEvent;
			UpdateValueText();
		}
	}

	public Slider Slider
	{
		get { return slider; }
	}

	private Action<TuningSlider> onChanged;
	private float multiplier;
	private string format;
	private bool lastToggleVal;

	public void ActivateToggle()
	{
		toggle.isOn = true;
	}

	public TuningSlider Init(string labelText, float coef = 0.001f, string format = "0.000")
	{
		label.text = labelText;
		multiplier = coef;
		this.format = format;
		toggle.onValueChanged.AddListener(
			val =>
			{
				// Repeated reports of the same state are ignored. The callback runs only when the
				// toggle turns on, not when it turns off.
				if (lastToggleVal == val)
					return;
				lastToggleVal = val;

				if (lastToggleVal)
					onChanged.Fire(this);
			});
		return this;
	}

    public TuningSlider SetSliderValues(float currentValue, float min, float max)
	{
		// The range is set before the value because Unity clamps value to minValue and maxValue.
		slider.minValue = min;
		slider.maxValue = max;
		slider.value = currentValue;
		// This listener is added after the starting value is set, so that first assignment does
		// not trigger it. Later changes refresh the text, switch the toggle on and call onChanged.
		slider.onValueChanged.AddListener(_ =>
		{
			UpdateValueText();
            toggle.isOn = true;
			onChanged.Fire(this);
		});
		UpdateValueText();
        return this;
	}

	public TuningSlider SetCallback(Action<TuningSlider> onChanged)
	{
		this.onChanged = onChanged;
        return this;
	}

	public TuningSlider SetTabColor(Color c)
	{
		tabColor.color = c;
        return this;
	}

    public TuningSlider SetToggleGroup(ToggleGroup group)
	{
		toggle.group = group;
        return this;
	}

	public string FormatCurrentValue()
	{
		// The comma is replaced so the text always uses a dot, even under a culture whose decimal
		// separator is a comma. For example, 3550 × 0.001 with "0.000" shows "3.550".
		return (slider.value * multiplier).ToString(format).Replace(',', '.');
	}

	public void AdjustFormatedCurrent(float adjustment)
	{
		// The step is converted from displayed units to raw units: 0.01 / 0.001 = 10. Writing
		// slider.value directly fires the listeners, unlike CurrentVal.
		adjustment /= multiplier;
		slider.value += adjustment;
	}

	public void SetFormatedCurrentVal(float val)
	{
		val /= multiplier;
		slider.value = val;
	}
	
	private void UpdateValueText()
	{
		value.text = FormatCurrentValue();
	}
}
