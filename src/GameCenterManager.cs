using System;
using EVTELIX;
using UnityEngine;

/// <summary>
/// Game Center, the platform's social account: whether the player is signed in to it, and tying
/// the active profile to it.
/// </summary>
public class GameCenterManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private LoginManager loginManager;

	public bool IsAuthenticated
	{
		get { return Application.platform == RuntimePlatform.IPhonePlayer && Social.localUser.authenticated; }
	}

	/// <summary>
	/// Signs in to Game Center, then ties the active profile to it; onDone tells whether it is
	/// tied.
	/// </summary>
	public void AuthenticateAndConnect(Action<bool> onDone)
	{
		Social.localUser.Authenticate(signedIn =>
		{
			if (signedIn)
			{
				Connect(onDone);
			}
			else
			{
				onDone.Fire(false);
			}
		});
	}

	/// <summary>
	/// Ties the active profile to the signed-in account; onDone tells whether it is tied.
	/// </summary>
	public void Connect(Action<bool> onDone)
	{
		if (!IsAuthenticated || settings.Profile == null)
		{
			onDone.Fire(false);
			return;
		}
		settings.Profile.IsConnectedToGameCenter = true;
		settings.Persist();
		onDone.Fire(true);
	}

	/// <summary>
	/// Unties the active profile; onDone tells whether it is untied.
	/// </summary>
	public void Disconnect(Action<bool> onDone)
	{
		if (settings.Profile == null)
		{
			onDone.Fire(false);
			return;
		}
		settings.Profile.IsConnectedToGameCenter = false;
		settings.Persist();
		onDone.Fire(true);
	}

	/// <summary>
	/// A new player for the signed-in account: registered, then tied to it.
	/// </summary>
	public void RegisterNewPlayer()
	{
		loginManager.RegisterPlayerAndLogin(() => Connect(null));
	}
}
