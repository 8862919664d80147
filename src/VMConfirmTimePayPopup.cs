using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Offers to pay instead of waiting until a time (UIRootManager.ConfirmTimePay): it counts down
/// to the timestamp and shows the price. The pay button closes it and runs the positive callback;
/// back, the negative one. When the time runs out the wait is over and it closes as declined.
/// </summary>
public class VMConfirmTimePayPopup : ViewModelAbstract
{
	private VMConfirmTimePayPopupContext context;
	private int timestamp;
	private Action onNegative;
	private Action onPositive;

	protected override void OnContextInitEvent()
	{
		if (context == null)
			context = new VMConfirmTimePayPopupContext();
		RootContext.SetContext(context);
	}

	public void Init(string message1LocKey, int timestamp, string message2LocKey, string buttonLocKey, Price price, Action negativeCallback, Action positiveCallback)
	{
		if (context == null)
			context = new VMConfirmTimePayPopupContext();
		this.timestamp = timestamp;
		onNegative = negativeCallback;
		onPositive = positiveCallback;
		context.Message1 = message1LocKey.Localize();
		context.Message2 = message2LocKey.Localize();
		context.ButtonLabel = buttonLocKey.Localize();
		context.Amount = price.Amount;
		context.PremiumAmount = price.PremiumAmount;
		UpdateTimeLeft();
	}

	protected override void Update()
	{
		base.Update();
		if (context != null && !View.Closed)
			UpdateTimeLeft();
	}

	private void UpdateTimeLeft()
	{
		long now = DateTime.UtcNow.ToUnixTimestamp();
		context.TimeLeft = DateUtils.GetTimeLeft(timestamp, now);
		if (timestamp <= now && Shown)
			OnNegativePressed();
	}

	public void OnPositivePressed()
	{
		Answer(onPositive);
	}

	public void OnNegativePressed()
	{
		Answer(onNegative);
	}

	private void Answer(Action callback)
	{
		if (InputLocked || View.Closed)
			return;
		View.Close(vm => callback.FireEvent());
	}

	protected override void OnBackEvent()
	{
		OnNegativePressed();
	}

	protected override void OnHardwareBackEvent()
	{
		OnNegativePressed();
	}
}
