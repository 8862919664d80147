using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A button wired by hand rather than through a data binding: a press runs onPressDelegates and
/// the release after it runs onAfterAnimationClick. While disabled (SetEnabled(false)) or while
/// the component itself is disabled, presses do nothing and its widgets show at a quarter of their
/// alpha, as UIButtonN2O's do; a press on a button disabled with a reason shows the reason
/// (OnDisabledPress).
/// </summary>
[RequireComponent(typeof(UIWidget), typeof(BoxCollider))]
public partial class NoBindingButton : MonoBehaviour
{
	public List<EventDelegate> onPressDelegates = new List<EventDelegate>();
	public List<EventDelegate> onAfterAnimationClick = new List<EventDelegate>();

	private bool buttonEnabled = true;
	private bool pressed;

	public bool IsEnabled
	{
		get { return buttonEnabled; }
	}

	public void SetEnabled(bool value)
	{
		// Only a change scales the alpha, so the quarter is never applied twice.
		if (value == buttonEnabled)
		{
			return;
		}
		buttonEnabled = value;
		pressed = false;
		foreach (var widget in GetComponentsInChildren<UIWidget>(true))
		{
			widget.alpha = value ? widget.alpha * 4 : widget.alpha / 4;
		}
	}

	private void OnPress(bool isPressed)
	{
		if (!enabled || !buttonEnabled)
		{
			if (enabled && isPressed)
			{
				OnDisabledPress();
			}
			return;
		}
		if (isPressed)
		{
			pressed = true;
			EventDelegate.Execute(onPressDelegates);
		}
		else if (pressed)
		{
			// A release counts as a click only after a press on this button.
			pressed = false;
			EventDelegate.Execute(onAfterAnimationClick);
		}
	}

	/// <summary>
	/// A press while disabled: NoBindingButton.LockMessage.cs shows the reason given to SetEnabled.
	/// </summary>
	partial void OnDisabledPress();

	/// <summary>
	/// Presses or releases the button as a touch would.
	/// </summary>
	public void EmulatePress(bool press)
	{
		OnPress(press);
	}

	/// <summary>
	/// A whole click: press, then release.
	/// </summary>
	public void EmulatePress()
	{
		EmulatePress(true);
		EmulatePress(false);
	}
}
