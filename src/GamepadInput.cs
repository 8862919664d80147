using UnityEngine;

/// <summary>
/// The buttons of a gamepad or TV remote, read through the Android TV key codes: pressed this
/// frame, released this frame, and the name of the sprite that shows the button.
/// </summary>
public static class GamepadInput
{
	public enum Button
	{
		A,
		B,
		X,
		Y,
		LeftShoulder,
		RightShoulder,
		LeftStick,
		RightStick,
		Back,
		Home,
		LeftTrigger,
		RightTrigger
	}

	public static bool IsPresent()
	{
		return AndroidTVGamepadInput.IsPresent();
	}

	public static bool GetDown(Button button)
	{
		switch (button)
		{
			case Button.LeftTrigger:
				return AndroidTVGamepadInput.LeftTrigger.GetDown();
			case Button.RightTrigger:
				return AndroidTVGamepadInput.RightTrigger.GetDown();
			default:
				return Input.GetKeyDown(GetKeyCode(button));
		}
	}

	public static bool GetUp(Button button)
	{
		switch (button)
		{
			case Button.LeftTrigger:
				return AndroidTVGamepadInput.LeftTrigger.GetUp();
			case Button.RightTrigger:
				return AndroidTVGamepadInput.RightTrigger.GetUp();
			default:
				return Input.GetKeyUp(GetKeyCode(button));
		}
	}

	/// <summary>
	/// The help icon's sprite: "Gamepad-" and the button's name, for example "Gamepad-LeftShoulder".
	/// </summary>
	public static string GetSpriteName(Button button)
	{
		return "Gamepad-" + button;
	}

	private static KeyCode GetKeyCode(Button button)
	{
		switch (button)
		{
			case Button.A: return AndroidTVGamepadInput.KeyCode.A;
			case Button.B: return AndroidTVGamepadInput.KeyCode.B;
			case Button.X: return AndroidTVGamepadInput.KeyCode.X;
			case Button.Y: return AndroidTVGamepadInput.KeyCode.Y;
			case Button.LeftShoulder: return AndroidTVGamepadInput.KeyCode.LeftShoulder;
			case Button.RightShoulder: return AndroidTVGamepadInput.KeyCode.RightShoulder;
			case Button.LeftStick: return AndroidTVGamepadInput.KeyCode.LeftThumb;
			case Button.RightStick: return AndroidTVGamepadInput.KeyCode.RightThumb;
			case Button.Back: return AndroidTVGamepadInput.KeyCode.Back;
			default: return AndroidTVGamepadInput.KeyCode.Home;
		}
	}
}
