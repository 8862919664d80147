using System;

/// <summary>
/// Asks to buy a slot (storage, market or auction) for gold: it shows what is bought and the
/// price. The buy button closes it and runs the buy callback; back, the cancel one (if any).
/// </summary>
public class VMBuySlotPopup : ViewModelAbstract
{
	private VMBuySlotPopupContext context;
	private Action onBuy;
	private Action onCancel;

	protected override void OnContextInitEvent()
	{
		if (context == null)
			context = new VMBuySlotPopupContext();
		RootContext.SetContext(context);
	}

	/// <summary>
	/// message is already localized; the price is in gold.
	/// </summary>
	public void InitContext(string message, int premiumPrice, Action buyCallback, Action cancelCallback = null)
	{
		if (context == null)
			context = new VMBuySlotPopupContext();
		onBuy = buyCallback;
		onCancel = cancelCallback;
		context.Message = message;
		context.PremiumPrice = premiumPrice;
	}

	public void OnBuyPressed()
	{
		Answer(onBuy);
	}

	public void OnCancelPressed()
	{
		Answer(onCancel);
	}

	private void Answer(Action callback)
	{
		if (InputLocked || View.Closed)
			return;
		View.Close(vm => callback.FireEvent());
	}

	protected override void OnBackEvent()
	{
		OnCancelPressed();
	}

	protected override void OnHardwareBackEvent()
	{
		OnCancelPressed();
	}
}
