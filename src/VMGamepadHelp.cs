/// <summary>
/// The gamepad's buttons and what each does in the game, opened from the settings' controls tab
/// when a gamepad is present; back returns to the settings.
/// </summary>
public class VMGamepadHelp : NguiScreenController
{
}
