using System;

/// <summary>
/// A message under a title with one button (UIRootManager.AlertBig), for longer texts.
/// </summary>
public class VMBigMessagePopup : VMSimpleMessagePopup
{
	public void Init(string titleLocKey, string messageLocKey, string buttonLabelLocKey, Action onButtonPressed)
	{
		Init(messageLocKey, buttonLabelLocKey, onButtonPressed);
		context.Title = titleLocKey.Localize();
	}
}
