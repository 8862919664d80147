using UnityEngine;

/// <summary>
/// The game's log. Release messages are kept in every build; errors go to the engine's error log.
/// </summary>
public static class Log
{
	public static void ReleaseInfo(string message)
	{
		Debug.Log(message);
	}

	public static void ReleaseInfoFormat(string format, params object[] args)
	{
		Debug.Log(string.Format(format, args));
	}

	public static void Error(string message)
	{
		Debug.LogError(message);
	}
}
