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

	/// <summary>
	/// A car bought, with what it cost the player in cash and gold.
	/// </summary>
	public void LogCarPurchase(EVTELIX.Profile profile, EVTELIX.PlayerCars.PlayerCar playerCar, int cashBefore, int premiumBefore)
	{
		FlurryAnalytics.Instance().LogEvent("Car_Purchase", new string[] { "car:" + playerCar.ModelName, "cash:" + (cashBefore - profile.Funds), "gold:" + (premiumBefore - profile.PremiumFunds) });
	}

	/// <summary>
	/// A social page opened from the game (a like, follow or subscribe).
	/// </summary>
	public void LogSocial(string network, string action, string target)
	{
		FlurryAnalytics.Instance().LogEvent("Social", new string[] { "network:" + network, "action:" + action, "target:" + target });
	}

	public void LogGameClicksInfo(string button)
	{
		FlurryAnalytics.Instance().LogEvent("Game_Clicks", new string[] { "button:" + button });
	}
}
