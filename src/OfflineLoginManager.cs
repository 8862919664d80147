/*
 * Logs in without a server: credentials are accepted as given, and registration creates a local
 * profile.
 */
using System;
using EVTELIX;

/// <summary>
/// Redefinition of <see cref="LoginManager"/> that works without server connection.
/// </summary>
public class OfflineLoginManager : LoginManager
{
	/// <summary>
	/// An existing profile goes to the lobby; without one, the race tutorial starts.
	/// </summary>
	public override void LoginActiveProfile()
	{
		if (Settings.Profile != null)
		{
			UiManager.LoadScene(SceneName.Lobby);
		}
		else
		{
			UiManager.LoadRaceTutorial();
		}
	}

	public override void LoginExistingProfile(string username, string password, Action onSuccess, Action<Exception> onFailure)
	{
		onSuccess();
	}

	public override void RegisterPlayerAndLogin(Action onSuccess)
	{
		var offlineProfile = new Profile(Settings, -1, new byte[] { });
		Settings.Profile = offlineProfile;

		onSuccess();
	}
}
