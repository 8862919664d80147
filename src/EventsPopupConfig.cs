using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What a GameEventsPopupScreen shows: title, text or text lines, background, picture, character,
/// an upgrade category (or the tuning or suspension mark) and its buttons' texts. What is left
/// empty keeps the popup's own look.
/// </summary>
public class EventsPopupConfig
{
	public string Title;

	public string PlainText;

	public List<string> ListText;

	public string Background;

	public string RawImage;

	public CharacterType? Character;

	public bool EnableCrewIcon;

	public UpgradeCategory? UpgradeCategory;

	public bool IsTuningPopup;

	public bool IsSuspensionPopup;

	public bool ShowCancelButton;

	public string CancelButtonText;

	public string ActionButtonText;
}
