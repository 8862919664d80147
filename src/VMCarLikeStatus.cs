/*
 * Car-like status ticker that closes itself early when certain screens open or the top-car quick
 * info is shown. It subscribes to both events on show and unsubscribes on close, and as a cached
 * screen it can be restarted in place.
 */
using UnityEngine;
using VMProfileShort = ProfileShortController;

public class VMCarLikeStatus : VMTicker, UIManagerCacheable
{
	private NDataTopCarInfo topCarContext;
	public void RestartScreen()
	{
		// Clearing Closed lets a later Close run again, since DeprecatedUIView.Close ignores calls
		// while the flag is set.
		this.View.Closed = false;
		this.Start();
	}
	protected override void DoInitTicker()
	{
		this.TickerData.TickerText = this.Ticker.Message;
	}

	protected override void OnShownEvent()
	{
		base.OnShownEvent();
		this.uiManager.OnViewCreated += this.OnViewInstantiated;
		this.topCarContext = N2ORootContext.GetContext<NDataTopCarInfo>();
		this.topCarContext.QuickInfoVisibilityProperty.OnChange += this.OnQuickInfoOpen;
	}

	protected override void OnCloseEvent()
	{
		this.uiManager.OnViewCreated -= this.OnViewInstantiated;
		// The close can come before OnShownEvent, so the context is fetched here if it was never
		// set.
		if (this.topCarContext == null)
		{
			this.topCarContext = N2ORootContext.GetContext<NDataTopCarInfo>();
		}
		this.topCarContext.QuickInfoVisibilityProperty.OnChange -= this.OnQuickInfoOpen;
		base.OnCloseEvent();
	}

	private void OnQuickInfoOpen()
	{
		if (this.topCarContext.QuickInfoVisibility)
		{
			this.ForceClose();
		}
	}

	private void OnViewInstantiated(GameObject screen)
	{
		DeprecatedViewModelAbstract component = screen.GetComponent<DeprecatedViewModelAbstract>();
		if (component == null)
		{
			return;
		}
		// Creating any of these screens closes the ticker at once.
		if (component is VMStorageBackground || component is VMInventory || component is VMMapPanel || component is VMUpgradeCategories || component is VMProfileShort || component is VMBuyCurrency || component is VMCustomizationMain)
		{
			this.ForceClose();
		}
	}

	private void ForceClose()
	{
		// Clearing the data's events drops pending show and hide handlers, and stopping coroutines
		// ends a running HideTicker, before the view closes.
		this.TickerData.ClearEvents();
		base.StopAllCoroutines();
		this.View.Close(null);
	}
}
