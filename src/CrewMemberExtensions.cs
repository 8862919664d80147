using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A crew member's rest: after each job (LastUseTime, Unix seconds) it sleeps for its cooldown.
/// </summary>
public static class CrewMemberExtensions
{
	public static TimeSpan GetTimeSinceLastUsage(this CrewMember member, DateTime now)
	{
		return now - member.LastUseTime.FromUnixTimestamp();
	}

	public static bool IsSleeping(this CrewMember member, DateTime now)
	{
		return member.GetTimeSinceLastUsage(now).TotalSeconds < member.CooldownInSeconds;
	}

	/// <summary>
	/// Seconds of rest left until the member wakes; zero or less once it is awake.
	/// </summary>
	public static int SleepTimeInSeconds(this CrewMember member, DateTime now)
	{
		return (int)Math.Ceiling(member.CooldownInSeconds - member.GetTimeSinceLastUsage(now).TotalSeconds);
	}

	/// <summary>
	/// Seconds until the member wakes, or null when it is awake.
	/// </summary>
	public static int? TimeToWakeUp(this CrewMember member, DateTime now)
	{
		if (!member.IsSleeping(now))
			return null;
		return (int)Math.Ceiling(member.CooldownInSeconds - member.GetTimeSinceLastUsage(now).TotalSeconds);
	}
}
