using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tuning footer's fine input: the value of the slider being tuned and buttons that nudge it
/// by fixed steps in displayed units (a step the slider has none for hides its button).
/// </summary>
public class TuningAdvancedInput : MonoBehaviour
{
	[SerializeField] private Text valueText;
	[SerializeField] private Button[] adjustmentButtons = new Button[0];

	private TuningSlider current;
	private float?[] adjustments = new float?[0];

	private void Awake()
	{
		for (int i = 0; i < adjustmentButtons.Length; i++)
		{
			int index = i;
			adjustmentButtons[i].onClick.AddListener(() => Adjust(index));
		}
	}

	/// <summary>
	/// Takes the slider to tune and shows its value.
	/// </summary>
	public void SetCurrentValue(TuningSlider slider)
	{
		current = slider;
		valueText.text = slider.FormatCurrentValue();
	}

	public void UpdateAdjustmentBtns(float?[] steps)
	{
		adjustments = steps;
		for (int i = 0; i < adjustmentButtons.Length; i++)
		{
			bool shown = i < steps.Length && steps[i].HasValue;
			adjustmentButtons[i].gameObject.SetActive(shown);
			if (shown)
			{
				Text label = adjustmentButtons[i].GetComponentInChildren<Text>();
				if (label != null)
				{
					label.text = (steps[i].Value > 0 ? "+" : string.Empty) + steps[i].Value;
				}
			}
		}
	}

	/// <summary>
	/// Forgets the slider once the values are reset.
	/// </summary>
	public void OnReset()
	{
		current = null;
		valueText.text = string.Empty;
	}

	private void Adjust(int index)
	{
		if (current == null || index >= adjustments.Length || !adjustments[index].HasValue)
		{
			return;
		}
		current.AdjustFormatedCurrent(adjustments[index].Value);
		valueText.text = current.FormatCurrentValue();
	}
}
