using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Reports what the player does and what went wrong to the analytics service, as Flurry events.
/// </summary>
public class Analytics
{
	/// <summary>
	/// An error that no handler claimed, with the stack trace when there is one.
	/// </summary>
	public void LogError(string message, string stackTrace)
	{
		FlurryAnalytics.Instance().LogEvent("Client_Error", new string[] { "message:" + message, "stackTrace:" + (stackTrace ?? string.Empty) });
	}

	public void LogRaceStart(EventType eventType)
	{
		FlurryAnalytics.Instance().LogEvent("Race_Start", new string[] { "eventType:" + eventType });
	}

	public void LogGameClicksInfo(string button)
	{
		FlurryAnalytics.Instance().LogEvent("Game_Clicks", new string[] { "button:" + button });
	}
}
