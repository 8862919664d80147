/*
 * Shows the ticker message with a star icon matching the stars count.
 */
using UnityEngine;

public class VMUserLeagueRankTicker : VMTicker
{
	protected override void DoInitTicker()
	{
		this.TickerData.TickerText = this.Ticker.Message;
		this.TickerData.TickerTextSecondary = string.Empty;
		// StarsCount 2 gives "Star2", and 0 gives "StarBlack".
		this.TickerData.TickerIconName = ((this.Ticker.StarsCount != 0) ? ("Star" + this.Ticker.StarsCount) : "StarBlack");
		this.TickerData.TickerAchievementLevel = string.Empty;
	}
}
