using System;
using UnityEngine;

/// <summary>
/// Live broadcasting of the game through iOS ReplayKit, when the player turned it on in the
/// settings: the settings screen hides its switch while a broadcast runs, and follows the start
/// and stop of one.
/// </summary>
public static class ReplayKit
{
	public static event Action OnStarted;

	public static event Action OnStoped;

	public static bool IsAvailable()
	{
		return UnityEngine.Apple.ReplayKit.ReplayKit.APIAvailable && UnityEngine.Apple.ReplayKit.ReplayKit.broadcastingAPIAvailable;
	}

	public static bool IsBroadcasting()
	{
		return IsAvailable() && UnityEngine.Apple.ReplayKit.ReplayKit.isBroadcasting;
	}

	/// <summary>
	/// Starts a broadcast if the player allows it; OnStarted follows once it runs.
	/// </summary>
	public static void StartBroadcast()
	{
		if (!IsAvailable() || !Options.IsReplayKitEnable || IsBroadcasting())
		{
			return;
		}
		UnityEngine.Apple.ReplayKit.ReplayKit.StartBroadcasting((started, error) =>
		{
			if (started)
			{
				OnStarted?.Invoke();
			}
			else
			{
				Debug.LogWarning("Broadcast failed: " + error);
			}
		});
	}

	public static void StopBroadcast()
	{
		if (!IsBroadcasting())
		{
			return;
		}
		UnityEngine.Apple.ReplayKit.ReplayKit.StopBroadcasting();
		OnStoped?.Invoke();
	}
}
