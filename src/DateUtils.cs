using System;
using System.Text;

/// <summary>
/// Unix timestamps (seconds or milliseconds since 1970 UTC) to and from DateTime, and the time
/// formats the screens show.
/// </summary>
public static class DateUtils
{
	public enum TimeFormat
	{
		DHMS,
		HM
	}

	private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static int ToUnixTimestamp(this DateTime dateTime)
	{
		return (int)(ToUnixTimestampMilliseconds(dateTime) / 1000L);
	}

	public static long ToUnixTimestampMilliseconds(this DateTime dateTime)
	{
		if (dateTime.Kind != DateTimeKind.Utc && dateTime != DateTime.MinValue && dateTime != DateTime.MaxValue)
			dateTime = dateTime.ToUniversalTime();
		return (long)(dateTime - Epoch).TotalMilliseconds;
	}

	/// <summary>
	/// The UTC time of a timestamp in seconds.
	/// </summary>
	public static DateTime FromUnixTimestamp(this long timestamp)
	{
		return Epoch.AddSeconds(timestamp);
	}

	public static DateTime FromUnixTimestamp(this int timestamp)
	{
		return FromUnixTimestamp((long)timestamp);
	}

	public static DateTime FromUnixTimestampMilliseconds(long timestamp)
	{
		return Epoch.AddMilliseconds(timestamp);
	}

	/// <summary>
	/// "h:mm:ss" with the parts asked for; hours include whole days. Negative spans show as zero.
	/// </summary>
	public static string FormatHMS(TimeSpan time, bool showHours = true, bool showMinutes = true, bool showSeconds = true)
	{
		if (time < TimeSpan.Zero)
			time = TimeSpan.Zero;
		var sb = new StringBuilder();
		if (showHours)
			sb.Append((int)time.TotalHours);
		if (showMinutes)
			sb.Append(sb.Length > 0 ? ":" : string.Empty).Append(time.Minutes.ToString(sb.Length > 0 ? "00" : "0"));
		if (showSeconds)
			sb.Append(sb.Length > 0 ? ":" : string.Empty).Append(time.Seconds.ToString(sb.Length > 0 ? "00" : "0"));
		return sb.ToString();
	}

	public static string FormatTime(TimeSpan time)
	{
		return FormatHMS(time);
	}

	public static string FormatTime(int seconds)
	{
		return FormatHMS(TimeSpan.FromSeconds(seconds));
	}

	/// <summary>
	/// Time left from now until a timestamp (both in seconds), never below zero.
	/// </summary>
	public static string GetTimeLeft(long timestamp, long now, TimeFormat format = TimeFormat.DHMS)
	{
		var left = TimeSpan.FromSeconds(Math.Max(0L, timestamp - now));
		if (format == TimeFormat.HM)
			return FormatHMS(left, true, true, false);
		return left.Days > 0 ? left.Days + "d " + FormatHMS(left - TimeSpan.FromDays(left.Days)) : FormatHMS(left);
	}

	/// <summary>
	/// Minutes and seconds left until a timestamp.
	/// </summary>
	public static string GetTimeLeftMS(long timestamp, long now)
	{
		var left = TimeSpan.FromSeconds(Math.Max(0L, timestamp - now));
		return ((int)left.TotalMinutes).ToString("00") + ":" + left.Seconds.ToString("00");
	}

	/// <summary>
	/// Time left until time, as days and h:mm:ss, in the given NGUI colour when one is given (the
	/// days part in daysColor, else in the same colour). Once the time has come, onExpired is
	/// called and zero is shown.
	/// </summary>
	public static string LocalizedTimeLeft(DateTime time, DateTime now, string color = null, string daysColor = null, Action onExpired = null)
	{
		TimeSpan left = time - now;
		if (left <= TimeSpan.Zero)
		{
			left = TimeSpan.Zero;
			onExpired.Fire();
		}
		string hms = Colored(FormatHMS(left - TimeSpan.FromDays(left.Days)), color);
		return left.Days > 0 ? Colored(left.Days + "d", daysColor ?? color) + " " + hms : hms;
	}

	/// <summary>
	/// Today's times show as the time of day; older ones as the date, with the time when asked.
	/// </summary>
	public static string FormatSmartFullDate(long timestamp, bool withTime)
	{
		DateTime local = FromUnixTimestamp(timestamp).ToLocalTime();
		if (local.Date == DateTime.Now.Date)
			return local.ToString("HH:mm");
		return local.ToString(withTime ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy");
	}

	private static string Colored(string text, string color)
	{
		return string.IsNullOrEmpty(color) ? text : "[" + color + "]" + text + "[-]";
	}
}
