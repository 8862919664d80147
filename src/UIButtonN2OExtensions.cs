/// <summary>
/// Presses a UIButtonN2O from code (gamepad, TV remote, navigation) the way a touch on it would,
/// through the button's SimulatePress, which always dispatches.
/// </summary>
public static class UIButtonN2OExtensions
{
	public static void EmulatePress(this UIButtonN2O button, bool press)
	{
		button.SimulatePress(press);
	}

	/// <summary>
	/// A whole click: press, then release.
	/// </summary>
	public static void EmulatePress(this UIButtonN2O button)
	{
		button.SimulatePress(true);
		button.SimulatePress(false);
	}
}
