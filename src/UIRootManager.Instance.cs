using System;

/// <summary>
/// The instance side of the root manager: UIManager, the one instance the screens are given,
/// serves the quick alert here, beside its Alert object of the same name.
/// </summary>
public partial class UIRootManager
{
	/// <summary>
	/// Shows a message with one button. onButtonPressed runs when the player closes it, onShown once
	/// it is up.
	/// </summary>
	public Alert Alert(string messageLocKey, string buttonLabelLocKey = null, Action onButtonPressed = null, Action onShown = null, string titleLocKey = null, Action onClosed = null)
	{
		Alert alert = ((UIManager)this).Alert.Message(messageLocKey, string.IsNullOrEmpty(buttonLabelLocKey) ? "buttonLabelOk" : buttonLabelLocKey);
		if (titleLocKey != null)
			alert.Title = titleLocKey;
		alert.OnClosed += delegate
		{
			onButtonPressed.FireEvent();
			onClosed.FireEvent();
		};
		if (onShown != null)
			alert.Events.OnShown.Add(onShown);
		return alert;
	}
}
