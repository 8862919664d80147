using System;

/// <summary>
/// The map's story popups, shown in the events popup screen.
/// </summary>
public static class VMGameEventsPopup
{
	/// <summary>
	/// Opens the popup; onMainButtonPressed runs once it has closed through its main button (or
	/// the back key).
	/// </summary>
	public static GameEventsPopupScreen ShowPopup(UIManager uiManager, GameEventsPopupConfig config, Action onMainButtonPressed = null)
	{
		var popup = uiManager.Open<GameEventsPopupScreen>();
		popup.Init(new EventsPopupConfig
		{
			Title = config.title,
			PlainText = config.message,
			RawImage = config.image,
			Character = config.character,
			ActionButtonText = config.mainButtonText
		}, onMainButtonPressed);
		return popup;
	}
}
