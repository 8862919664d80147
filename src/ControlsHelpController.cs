/// <summary>
/// The gamepad controls help, opened from the settings' controls tab when a gamepad is present;
/// back returns to the settings.
/// </summary>
public class ControlsHelpController : NguiScreenController
{
}
