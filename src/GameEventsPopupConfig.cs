/// <summary>
/// What the map's story popups (welcome, promoter offers) show: title, text, picture, the
/// character who speaks and the main button's text.
/// </summary>
public class GameEventsPopupConfig
{
	public string title;

	public string message;

	public string image;

	public CharacterType character;

	public string mainButtonText;

	/// <summary>
	/// Asks for the green form of the button; the events popup screen has one form, so it shows
	/// the main button either way.
	/// </summary>
	public bool greenAdditionalButton;
}
