using System;

/// <summary>
/// Raises an event or calls a callback only when something is subscribed to it.
/// </summary>
public static class EventExtensions
{
	public static void FireEvent(this Action action)
	{
		if (action != null)
			action();
	}

	/// <summary>
	/// Calls every subscriber, without the check of DelegateExtensions.Fire that a subscriber's
	/// object still lives.
	/// </summary>
	public static void FireUnsafe(this Action action)
	{
		if (action != null)
			action();
	}

	public static void FireEvent<T>(this Action<T> action, T param)
	{
		if (action != null)
			action(param);
	}

	public static void FireEvent<T1, T2>(this Action<T1, T2> action, T1 param1, T2 param2)
	{
		if (action != null)
			action(param1, param2);
	}
}
