/*
 * Turns gamepad input from Unity's legacy Input API into button-style queries: trigger axes become
 * held, pressed and released checks, presence is tested by joystick name, and gamepad buttons get
 * KeyCode values offset from a base. Pressed and released detection each keep their own
 * previous-state flag, updated on every call.
 */
using System.Linq;
using UnityEngine;

public class AndroidTVGamepadInput
{
	public class AxisButton
	{
		string name;

		bool
			prevDown, prevUp;

		public AxisButton(string name) { this.name = name; }

		public bool Get() { return (Input.GetAxis(name) > 0.5f); }

		public bool GetDown() { return GetDown(Get(), ref prevDown); }

		public bool GetUp() { return GetUp(Get(), ref prevUp); }

		private bool GetDown(bool val, ref bool prev)
		{
			// With prev false and val true the result is true, then prev becomes true, so a second
			// call during the same press returns false.
			var result = val != prev && val;
			prev = val;
			return result;
		}

		private bool GetUp(bool val, ref bool prev)
		{
			var result = val != prev && !val;
			prev = val;
			return result;
		}
	}

	public static AxisButton
		RightTrigger = new AxisButton("JoystickRightTrigger"),
		LeftTrigger = new AxisButton("JoystickLeftTrigger");

	public static bool IsPresent() 
	{
		return Input.GetJoystickNames().Any(n => { return n == "Gamepad"; });
	}

	public static class KeyCode
	{
		const int BaseGamepadKey = 330;

		public const UnityEngine.KeyCode
			A = (UnityEngine.KeyCode)(BaseGamepadKey + 0),
			B = (UnityEngine.KeyCode)(BaseGamepadKey + 1),
			X = (UnityEngine.KeyCode)(BaseGamepadKey + 2),
			Y = (UnityEngine.KeyCode)(BaseGamepadKey + 3),
			LeftShoulder = (UnityEngine.KeyCode)(BaseGamepadKey + 4),
			RightShoulder = (UnityEngine.KeyCode)(BaseGamepadKey + 5),
			LeftThumb = (UnityEngine.KeyCode)(BaseGamepadKey + 6),
			RightThumb = (UnityEngine.KeyCode)(BaseGamepadKey + 7),
			Back = (UnityEngine.KeyCode)(BaseGamepadKey + 9),
			Home = (UnityEngine.KeyCode)(BaseGamepadKey + 10);
	}
}
