/*
 * Base view model for tickers. Subclasses fill the shared ticker data in DoInitTicker, and this
 * class then runs the full-view expand, holds it, collapses it, and closes the view. Each step
 * waits on an event from the shared ticker data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract partial class VMTicker : DeprecatedViewModelAbstract
{
	private NDataTicker tickerData;
	private bool waitForShown;
	private bool tickerHiding;

	protected abstract void DoInitTicker();

	protected NDataTicker TickerData
	{
		get
		{
			if (this.tickerData == null)
			{
				// The shared context is fetched on first use and cached.
				this.tickerData = N2ORootContext.GetContext<NDataTicker>();
			}
			return this.tickerData;
		}
	}

	public NDataTicker.Ticker Ticker
	{
		get;
		private set;
	}

	public void InitTicker(NDataTicker.Ticker ticker)
	{
		this.Ticker = ticker;
		this.DoInitTicker();
	}

	protected override void OnShownEvent()
	{
		// If the view is not yet shown, Update starts the ticker later, on the first frame the
		// view reports Shown.
		if (!this.View.Shown)
		{
			this.waitForShown = true;
			return;
		}
		this.ShowTicker();
	}

	protected override void Update()
	{
		if (!this.waitForShown || !this.View.Shown)
		{
			return;
		}
		this.waitForShown = false;
		this.ShowTicker();
	}

	private void ShowTicker()
	{
		// Setting TickerFullView starts the expand, and OnShown reports when it has finished.
		this.TickerData.OnShown += this.OnTickerShowAnimated;
		this.TickerData.TickerFullView = true;
		NGUITools.PlaySound(this.OnShownSound, this.SoundVolume, this.SoundPitch);
	}

	private void OnTickerShowAnimated()
	{
		// Each handler unsubscribes itself first, so it runs once per subscription.
		this.TickerData.OnShown -= this.OnTickerShowAnimated;
		if (this.IsInvalid() || this.View.Closed)
		{
			return;
		}
		// The flag keeps a second HideTicker coroutine from starting while one is running.
		if (this.tickerHiding)
		{
			return;
		}
		this.tickerHiding = true;
		base.StartCoroutine(this.HideTicker());
	}

	private IEnumerator HideTicker()
	{
		// Two 2.5 s holds give at least 5 s at full view, and the collapse starts only on a frame
		// where the view is shown.
		while (!this.View.Shown)
		{
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForSeconds(2.5f);
		while (!this.View.Shown)
		{
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForSeconds(2.5f);
		while (!this.View.Shown)
		{
			yield return new WaitForEndOfFrame();
		}
		this.TickerData.OnHidden += this.OnTickerHideAnimated;
		this.TickerData.TickerFullView = false;
		this.tickerHiding = false;
		yield break;
	}

	private void OnTickerHideAnimated()
	{
		this.TickerData.OnHidden -= this.OnTickerHideAnimated;
		// Checked because the hide event can arrive after this object has been destroyed.
		if (!this.IsNull())
		{
			this.View.Close(null);
		}
	}
}
