/*
 * Implements a draggable slider knob bound to an NDataIntValue. OnPress and OnDrag, which are NGUI
 * event messages, move the knob inside a rect and convert its x position to a 0..1 percent that is
 * written into the value. A press and release with no drag counts as a click. Changes to the value
 * made elsewhere move the knob, except while it is pressed.
 */
using System;
using UnityEngine;

public class TuningSliderButton : MonoBehaviour
{
	[SerializeField]
	private UIWidget widget;

	[SerializeField]
	private float minimum;

	[SerializeField]
	private float maximum = 1f;

	[SerializeField]
	private GameObject elementVisibleOnPressed;

	[SerializeField]
	private GameObject elementNotVisibleOnPressed;

	private Action onClick;

	private Action onChange;

	/// <summary>
	/// True while the knob is pressed, so value change events do not move the knob under the
	/// finger.
	/// </summary>
	private bool ignoreChanges;

	private NDataIntValue valueContextVariable;

	private Rect rect;

	public bool Dragging { get; private set; }

	public void Init(Action onClick, Action onChange, NDataIntValue valueContextVariable)
	{
		this.onClick = onClick;
		this.onChange = onChange;

		this.valueContextVariable = valueContextVariable;
		this.valueContextVariable.ValuePercent01Property.OnChange += this.OnChange;

		this.elementVisibleOnPressed.SetActive(false);
		this.elementNotVisibleOnPressed.SetActive(true);

		Bounds bounds = this.widget.CalculateBounds();
		var relativeSize = Mathf.Clamp01(this.maximum - this.minimum);
		// The rect spans the minimum..maximum fraction of the widget's width, which is the range
		// the knob can travel.
		this.rect = new Rect(
			bounds.center.x - (bounds.size.x / 2f) + (bounds.size.x * this.minimum),
			bounds.center.y - (bounds.size.y / 2f),
			bounds.size.x * relativeSize,
			bounds.size.y);

		this.OnChange();
	}

	private void OnDestroy()
	{
		if (this.valueContextVariable != null)
		{
			this.valueContextVariable.ValuePercent01Property.OnChange -= this.OnChange;
		}

		this.valueContextVariable = null;
		this.onClick = null;
		this.onChange = null;
	}

	private void OnChange()
	{
		if (!this.IsNullOrInactive() && !this.ignoreChanges && this.valueContextVariable != null)
		{
			this.transform.SetLocalXPos(MathfUtils.FromRelative(this.valueContextVariable.ValuePercent01, this.rect.xMin, this.rect.xMax));
		}
	}

	private void OnPress(bool isPressed)
	{
		this.elementVisibleOnPressed.SetActive(isPressed);
		this.elementNotVisibleOnPressed.SetActive(!isPressed);
		this.ignoreChanges = isPressed;

		// On release, a press without a drag counts as a click; after a drag, onChange is called
		// once more.
		if (!isPressed)
		{
			if (!this.Dragging)
			{
				this.onClick();
			}
			else
			{
				this.onChange();
			}
		}

		this.Dragging = false;
	}

	private void OnDrag(Vector2 delta)
	{
		if (MathfUtils.IsZero(delta.x))
		{
			return;
		}

		this.Dragging = true;
		this.transform.AdjustLocalXPos(delta.x);
		// Clamping to the rect before converting keeps the percent passed to FromPercent01 within
		// the rect's range.
		if (this.transform.localPosition.x < this.rect.xMin)
		{
			this.transform.SetLocalXPos(this.rect.xMin);
		}
		else if (this.transform.localPosition.x > this.rect.xMax)
		{
			this.transform.SetLocalXPos(this.rect.xMax);
		}

		var sliderPercent = MathfUtils.ToRelative(this.transform.localPosition.x, this.rect.xMin, this.rect.xMax);
		this.valueContextVariable.FromPercent01(sliderPercent);

		this.onChange();
	}
}
