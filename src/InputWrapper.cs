using UnityEngine;

/// <summary>
/// The player's input as the UI reads it, whatever the device: touch, mouse, keyboard or gamepad.
/// </summary>
public static class InputWrapper
{
	private static bool fakedInput;

	/// <summary>
	/// A key or button went down, the left mouse button was pressed, or a touch began this frame.
	/// A UI test sets it to stand for a touch: the next read then reports input once.
	/// </summary>
	public static bool anyInput
	{
		get
		{
			if (fakedInput)
			{
				fakedInput = false;
				return true;
			}
			if (Input.anyKeyDown || Input.GetMouseButtonDown(0))
			{
				return true;
			}
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					return true;
				}
			}
			return false;
		}
		set
		{
			fakedInput = value;
		}
	}

	/// <summary>
	/// The select button went down this frame: the gamepad's A button or the keyboard's Enter.
	/// </summary>
	public static bool UISelect()
	{
		return GamepadInput.GetDown(GamepadInput.Button.A) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter);
	}
}
