using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Schedules the local notifications the game sends while it is away: one pending notification per
/// NotificationId, due a number of seconds after it was sent, titled with the game's name.
/// </summary>
public class NotificationManager
{
	private const int HOUR_IN_SECONDS = 60 * 60;
	private const int DAY_IN_SECONDS = 24 * HOUR_IN_SECONDS;

	/// <summary>
	/// The racer's prize waits for him at the end of his work; it is recalled a day and two days
	/// later while unclaimed.
	/// </summary>
	private static readonly NotificationId[] takeThePrizeIds = { NotificationId.CrewRacerTakeThePrize1, NotificationId.CrewRacerTakeThePrize2, NotificationId.CrewRacerTakeThePrize3 };

	private readonly Dictionary<NotificationId, LocalNotificationParams> scheduled = new Dictionary<NotificationId, LocalNotificationParams>();

	public void SendNotification(NotificationId id, string text, int delayInSeconds)
	{
		// A time already past has nothing left to announce.
		if (delayInSeconds <= 0)
		{
			CancelNotification(id);
			return;
		}
		LocalNotificationParams data = new LocalNotificationParams(delayInSeconds, Localization.Get("facebookShareLinkName"), text);
		scheduled[id] = data;
		Debug.Log(string.Format("Notification {0} scheduled: {1}", id, data));
	}

	public void CancelNotification(NotificationId id)
	{
		if (scheduled.Remove(id))
		{
			Debug.Log(string.Format("Notification {0} cancelled", id));
		}
	}

	public void SendCrewRacerWorkIsDoneNotification(int workTimeInSeconds, string text)
	{
		SendNotification(NotificationId.CrewRacerWorkIsDone, text, workTimeInSeconds);
	}

	public void SendCrewRacerTakeThePrizesNotification(int workTimeInSeconds, string text)
	{
		for (int i = 0; i < takeThePrizeIds.Length; i++)
		{
			SendNotification(takeThePrizeIds[i], text, workTimeInSeconds + i * DAY_IN_SECONDS);
		}
	}

	/// <summary>
	/// A racer left without work for a day is recalled.
	/// </summary>
	public void SendCrewRacerIdleTooLongNotification(string text)
	{
		SendNotification(NotificationId.CrewRacerIdleTooLong, text, DAY_IN_SECONDS);
	}
}
