/*
 * Drives one tuning slider row from an NDataTuningSlider. Init wires up the knob button and
 * computes the track rect. Update then polls the slider every frame to move the old-value marker,
 * stretch the value bar and refresh the value labels.
 */
using UnityEngine;

public class TuningSettingController : MonoBehaviour
{
	[SerializeField]
	private GameObject oldSliderValueObject;

	[SerializeField]
	private UILabel sliderNameLabel;

	[SerializeField]
	private UILabel oldSliderValueLabel;

	[SerializeField]
	private UILabel[] sliderValueLabels;

	[SerializeField]
	private UISprite oldSliderBackSprite;

	[SerializeField]
	private UISprite backBarSprite;

	[SerializeField]
	private float relativeMinimum;

	[SerializeField]
	private float relativeMaximum;

	[SerializeField]
	private TuningSliderButton sliderButton;

	private NDataTuningSlider slider;

	private Rect rect;

	public bool Dragging
	{
		get
		{
			return this.sliderButton.Dragging;
		}
	}

	public void Init(NDataTuningSlider slider)
	{
		this.slider = slider;

		this.sliderNameLabel.text = slider.SliderName;
		this.sliderButton.Init(slider.OnSliderClick, slider.OnSliderChange, slider.ValueCurrent);

		this.oldSliderValueObject.SetActive(!slider.ValuesMatch);

		Bounds bounds = this.oldSliderBackSprite.CalculateBounds();
		// The track covers the fraction relativeMinimum..relativeMaximum of the back sprite's
		// width: with a width of 200 and fractions 0.1 and 0.9, it starts 20 in from the left edge
		// and is 160 wide.
		var relativeSize = Mathf.Clamp01(this.relativeMaximum - this.relativeMinimum);
		this.rect = new Rect(
			bounds.center.x - (bounds.size.x / 2f) + (bounds.size.x * this.relativeMinimum), 
			bounds.center.y - (bounds.size.y / 2f), 
			bounds.size.x * relativeSize, 
			bounds.size.y);
	}

	private void Update()
	{
		if (!this.slider.ValuesMatch)
		{
			if (!this.oldSliderValueObject.activeSelf)
			{
				this.oldSliderValueObject.SetActive(true);
			}

			this.oldSliderValueLabel.text = this.slider.ValueOld.ValueRepresentation;

			this.oldSliderValueObject.transform.SetLocalXPos(MathfUtils.FromRelative(this.slider.ValueOld.ValuePercent01, this.rect.xMin, this.rect.xMax));
		}

		var fromRelative = MathfUtils.FromRelative(this.slider.ValueCurrent.ValuePercent01, this.relativeMinimum, this.relativeMaximum);
		// The bar's right anchor follows the current value, mapped into the same
		// relativeMinimum..relativeMaximum range as the track.
		this.backBarSprite.rightAnchor.relative = fromRelative;

		for (var i = 0; i < this.sliderValueLabels.Length; i++)
		{
			this.sliderValueLabels[i].text = this.slider.ValueCurrent.ValueRepresentation;
		}
	}
}
