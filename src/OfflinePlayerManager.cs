using System;

/// <summary>
/// PlayerManager for offline mode: the profile on the device is the only copy, so a sync only
/// saves it.
/// </summary>
public class OfflinePlayerManager : PlayerManager
{
	public override void Sync(Action onSuccess, Action<Exception> onFailure = null)
	{
		Settings.Persist();
		onSuccess.Fire();
	}
}
