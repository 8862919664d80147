using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Tells the player the mechanic's modify or upgrade of a blueprint is done: the blueprint as it
/// went in and as it came out. OK or back goes to the mechanic's main page.
/// </summary>
public class VMMechanicModifyCompleted : ViewModelAbstract
{
	[SerializeField]
	private UISprite workIcon;

	[SerializeField]
	private UILabel originalLabel;

	[SerializeField]
	private UILabel newLabel;

	public static VMMechanicModifyCompleted Open(UIManager uiManager, CrewMechanicDetails details)
	{
		VMMechanicModifyCompleted screen = uiManager.Open<VMMechanicModifyCompleted>();
		screen.Init(details);
		return screen;
	}

	private void Init(CrewMechanicDetails details)
	{
		workIcon.spriteName = VMMechanicCommon.GetIconName(details.WorkType);
		originalLabel.text = details.InventoryItemOriginal != null ? MarketManager.GetInventoryItemName(details.InventoryItemOriginal) : string.Empty;
		newLabel.text = details.InventoryItemNew != null ? MarketManager.GetInventoryItemName(details.InventoryItemNew) : string.Empty;
	}

	public void Ok()
	{
		CloseAny(() => uiManager.Open<VMMechanicCommon>().InitMechanicMain());
	}

	protected override void OnBackEvent()
	{
		Ok();
	}
}
