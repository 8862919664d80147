using System;

/// <summary>
/// A message with one button (UIRootManager.Alert). The button and the back key close it; the
/// callback runs once it has closed.
/// </summary>
public class VMSimpleMessagePopup : ViewModelAbstract
{
	protected VMSimpleMessagePopupContext context;
	private Action onButtonPressed;

	protected override void OnContextInitEvent()
	{
		if (context == null)
			context = new VMSimpleMessagePopupContext();
		RootContext.SetContext(context);
	}

	public void Init(string messageLocKey, string buttonLabelLocKey, Action onButtonPressed)
	{
		if (context == null)
			context = new VMSimpleMessagePopupContext();
		context.Message = messageLocKey.Localize();
		context.ButtonLabel = buttonLabelLocKey.Localize();
		this.onButtonPressed = onButtonPressed;
	}

	public void OnOkPressed()
	{
		if (InputLocked)
			return;
		Action callback = onButtonPressed;
		onButtonPressed = null;
		View.Close(vm => callback.FireEvent());
	}

	protected override void OnBackEvent()
	{
		OnOkPressed();
	}

	protected override void OnHardwareBackEvent()
	{
		OnOkPressed();
	}
}
