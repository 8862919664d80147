using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The C# side of the game's Android notifications plug-in: notifications are queued while the
/// game runs, set as the device's alarms when the service starts (the game is suspended) and all
/// taken back when it is destroyed (the game returns).
/// </summary>
public class NotificationService
{
	public const string PLUGIN_CLASS = "com.cyrevex.nno.LocalNotifications";

	private readonly List<NotificationParams> queue = new List<NotificationParams>();

	private AndroidJavaClass plugin;

	public void InitAndroid()
	{
		plugin = new AndroidJavaClass(PLUGIN_CLASS);
	}

	public void CreateNotificationEvent(NotificationParams data)
	{
		queue.Add(data);
	}

	/// <summary>
	/// Hands every queued notification to the device, which shows each after its delay.
	/// </summary>
	public void StartNotificationService()
	{
		foreach (NotificationParams data in queue)
		{
			plugin.CallStatic("schedule", data._delayInSeconds, data._tickerText, data._contentTitle, data._contentText, data._vibration);
		}
		queue.Clear();
	}

	public void DestroyNotificationService()
	{
		queue.Clear();
		plugin.CallStatic("cancelAll");
	}
}
