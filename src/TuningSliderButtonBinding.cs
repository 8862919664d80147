/*
 * Drives a horizontal slider handle bound to an integer value's 0–1 percent. Bind finds the value
 * and the click and change commands; value changes move the handle through OnChange unless it is
 * held. Dragging moves the handle inside the track, writes the new percent back and runs the
 * change command. A press released without any drag runs the click command instead.
 */
using System;
using UnityEngine;

public class TuningSliderButtonBinding : NguiBindingExtended
{
	[SerializeField]
	private UIWidget Widget;

	[SerializeField]
	private float minimum;

	[SerializeField]
	private float maximum = 1f;

	[SerializeField]
	private GameObject elementVisibleOnPressed;

	[SerializeField]
	private GameObject elementNotVisibleOnPressed;

	[SerializeField]
	private string PathClickCommand = string.Empty;

	[SerializeField]
	private string PathChangeCommand = string.Empty;

	private Rect? rect;

	private bool ignoreChanges;

	private bool dragged;

	private NDataIntValue valueContextVariable;

	private Delegate commandClick;

	private Delegate commandChange;

	private Rect? WidgetRect
	{
		get
		{
			if (!rect.HasValue && Widget != null)
			{
				Bounds bounds = Widget.CalculateBounds();
				// The track starts at the minimum fraction of the widget width and spans a clamped
				// (maximum - minimum); with width 400 centered at 0, minimum 0.1 and maximum 0.9,
				// it runs from -160 to 160.
				float value = Mathf.Clamp01(maximum - minimum);
				rect = new Rect(bounds.center.x - bounds.size.x / 2f + bounds.size.x * minimum, bounds.center.y - bounds.size.y / 2f, bounds.size.x * value, bounds.size.y);
			}
			return rect;
		}
	}

	public override void Awake()
	{
		elementVisibleOnPressed.SetActive(false);
		elementNotVisibleOnPressed.SetActive(true);
	}

	protected override void Bind()
	{
		valueContextVariable = FindSubContext<NDataIntValue>(Path);
		if (valueContextVariable != null)
		{
			valueContextVariable.ValuePercent01Property.OnChange += OnChange;
		}
		commandClick = FindCommand(PathClickCommand);
		if (commandClick == null)
		{
			Debug.LogWarning("TuningSliderButtonBinding:Bind - Command with Path[" + PathClickCommand + "] is null");
		}
		commandChange = FindCommand(PathChangeCommand);
		if (commandChange == null)
		{
			Debug.LogWarning("TuningSliderButtonBinding:Bind - Command with Path[" + PathChangeCommand + "] is null");
		}
	}

	protected override void Unbind()
	{
		if (valueContextVariable != null)
		{
			valueContextVariable.ValuePercent01Property.OnChange -= OnChange;
		}
		valueContextVariable = null;
		commandClick = null;
		commandChange = null;
	}

	protected override void OnChange()
	{
		// While the handle is held, value changes do not move it, including those caused by this
		// binding's own FromPercent01 calls during the drag.
		if (!ignoreChanges)
		{
			float percent01 = valueContextVariable.ValuePercent01;
			if (WidgetRect.HasValue)
			{
				float x = MathfUtils.FromRelative(percent01, WidgetRect.Value.xMin, WidgetRect.Value.xMax);
				base.transform.SetLocalXPos(x);
			}
		}
	}

	private void OnPress(bool isPressed)
	{
		elementVisibleOnPressed.SetActive(isPressed);
		elementNotVisibleOnPressed.SetActive(!isPressed);
		ignoreChanges = isPressed;
		if (isPressed)
		{
			// Two opposite one-unit drags clamp the handle into the track and write its percent
			// back, leaving its position unchanged; dragged is then cleared because these calls
			// set it, so a plain press can still count as a click.
			OnDrag(new Vector2(1f, 0f));
			OnDrag(new Vector2(-1f, 0f));
			dragged = false;
		}
		else if (!dragged && commandClick != null)
		{
			commandClick.DynamicInvoke(new object[0]);
		}
	}

	private void OnDrag(Vector2 delta)
	{
		// A zero horizontal movement is ignored and does not mark the press as a drag.
		if (MathfUtils.IsZero(delta.x) || !WidgetRect.HasValue)
		{
			return;
		}
		dragged = true;
		base.transform.AdjustLocalXPos(delta.x);
		// The handle is clamped to the track ends before its position is turned into a percent.
		if (base.transform.localPosition.x < WidgetRect.Value.xMin)
		{
			base.transform.SetLocalXPos(WidgetRect.Value.xMin);
		}
		else if (base.transform.localPosition.x > WidgetRect.Value.xMax)
		{
			base.transform.SetLocalXPos(WidgetRect.Value.xMax);
		}
		float percent = MathfUtils.ToRelative(base.transform.localPosition.x, WidgetRect.Value.xMin, WidgetRect.Value.xMax);
		valueContextVariable.FromPercent01(percent);
		if (commandChange != null)
		{
			commandChange.DynamicInvoke(new object[0]);
		}
	}
}
