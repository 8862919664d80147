using System;

/// <summary>
/// Raises a callback that may not have been given.
/// </summary>
public static class EventExtensions
{
	public static void FireEvent(this Action action)
	{
		if (action != null)
			action();
	}
}
