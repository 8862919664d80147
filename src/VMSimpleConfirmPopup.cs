/// <summary>
/// A question with a positive and a negative button (UIRootManager.Confirm). Either button closes
/// it and then runs its callback; the back key answers no.
/// </summary>
public class VMSimpleConfirmPopup : ViewModelAbstract
{
	private VMSimpleConfirmPopupContext context;
	private EventDelegate.Callback onPositive;
	private EventDelegate.Callback onNegative;

	protected override void OnContextInitEvent()
	{
		// Init may run before or after this event, and whichever runs first creates the context,
		// so the labels Init sets land on the context handed to the bindings.
		if (context == null)
			context = new VMSimpleConfirmPopupContext();
		RootContext.SetContext(context);
	}

	public void Init(string messageLocKey, string positiveBtnLocKey, EventDelegate.Callback positiveBtnCallback, string negativeBtnLocKey, EventDelegate.Callback negativeBtnCallback)
	{
		if (context == null)
			context = new VMSimpleConfirmPopupContext();
		context.Message = messageLocKey.Localize();
		context.PositiveLabel = positiveBtnLocKey.Localize();
		context.NegativeLabel = negativeBtnLocKey.Localize();
		onPositive = positiveBtnCallback;
		onNegative = negativeBtnCallback;
	}

	public void OnPositivePressed()
	{
		Answer(onPositive);
	}

	public void OnNegativePressed()
	{
		Answer(onNegative);
	}

	private void Answer(EventDelegate.Callback callback)
	{
		// A press while input is locked, or once View.Closed is set, does nothing, so a repeated
		// press cannot run a callback a second time.
		if (InputLocked || View.Closed)
			return;
		View.Close(vm =>
		{
			// A null callback is allowed; the popup then only closes.
			if (callback != null)
				callback();
		});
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
