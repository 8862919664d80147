using System;
using UnityEngine;

/// <summary>
/// Broadcasting of the game (iOS ReplayKit): enabled where the device can broadcast; tells its
/// listeners when a broadcast has started or failed to start.
/// </summary>
public class BroadcastManager
{
	public event Action OnBroadcastStarted;

	public event Action OnBroadcastFailed;

	public bool isEnabled()
	{
		return ReplayKit.IsAvailable();
	}

	public bool isBroadcasting()
	{
		return ReplayKit.IsBroadcasting();
	}

	/// <summary>
	/// Starts a broadcast if the player turned it on in the settings.
	/// </summary>
	public void StartBroadcast()
	{
		if (!Options.IsReplayKitEnable || isBroadcasting())
		{
			return;
		}
		if (!isEnabled())
		{
			OnBroadcastFailed?.Invoke();
			return;
		}
		UnityEngine.Apple.ReplayKit.ReplayKit.StartBroadcasting((started, error) =>
		{
			if (started)
			{
				OnBroadcastStarted?.Invoke();
			}
			else
			{
				Debug.LogWarning("Broadcast failed: " + error);
				OnBroadcastFailed?.Invoke();
			}
		});
	}
}
