using System;
using System.Linq;
using EVTELIX;

/// <summary>
/// The arcade cabinet's side of the player's name: the cabinet keeps its players' profiles
/// itself, so a name is free when no other stored profile carries it.
/// </summary>
public class ArcadeClient
{
	[Inject]
	private Settings settings;

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// onAccepted receives the name once it is free; a name another profile carries is refused with
	/// an alert.
	/// </summary>
	public void CheckName(string username, Action<string> onAccepted)
	{
		bool taken = settings.Profiles.Any(p => p != settings.Profile && string.Equals(p.Username, username, StringComparison.OrdinalIgnoreCase));
		if (taken)
			uiManager.Alert.Message("errorUsernameTaken", "buttonLabelOk");
		else
			onAccepted.Fire(username);
	}
}
