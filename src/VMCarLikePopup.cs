/*
 * Shows the ticker's message as the popup text.
 */
using UnityEngine;

public class VMCarLikePopup : VMTicker
{
	protected override void DoInitTicker()
	{
		this.TickerData.TickerText = this.Ticker.Message;
	}
}
