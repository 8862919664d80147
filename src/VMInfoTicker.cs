/*
 * Fills the ticker text and the Info or Teams icon for plain and team messages, and closes the
 * view as soon as it is shown.
 */
using UnityEngine;

public class VMInfoTicker : VMTicker
{
	protected override void DoInitTicker()
	{
		if (this.Ticker.TickerType == NDataTicker.TickerType.Message)
		{
			this.TickerData.TickerText = this.Ticker.Message;
			this.TickerData.TickerTextSecondary = string.Empty;
			this.TickerData.TickerIconName = "Info";
			this.TickerData.TickerAchievementLevel = string.Empty;
		}
		if (this.Ticker.TickerType == NDataTicker.TickerType.TeamsMessage)
		{
			this.TickerData.TickerText = this.Ticker.Message;
			this.TickerData.TickerTextSecondary = string.Empty;
			this.TickerData.TickerIconName = "Teams";
			this.TickerData.TickerAchievementLevel = string.Empty;
		}
	}

	/// <summary>
	/// The base is not called, so ShowTicker never runs and the ticker data is not animated.
	/// </summary>
	protected override void OnShownEvent()
	{
		this.View.Close(null);
	}

	/// <summary>
	/// Empty, so the base's deferred show in Update is also disabled.
	/// </summary>
	protected override void Update()
	{
	}
}
