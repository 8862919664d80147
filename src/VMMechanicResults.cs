using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// What the mechanic's finished job brought, once claimed: the new blueprint, or for a traded car
/// its money, blueprint points and consumables. The claim's response (null when the results are
/// shown again) brings the profile as the claim left it. OK or back goes to the mechanic's main
/// page.
/// </summary>
public class VMMechanicResults : ViewModelAbstract
{
	[SerializeField]
	private UISprite workIcon;

	[SerializeField]
	private UILabel itemLabel;

	[SerializeField]
	private UILabel fundsLabel;

	[SerializeField]
	private UILabel plusPointsLabel;

	[SerializeField]
	private UILabel consumablesLabel;

	public static VMMechanicResults Open(UIManager uiManager, CrewMechanicResponse response, CrewMechanicDetails details)
	{
		VMMechanicResults screen = uiManager.Open<VMMechanicResults>();
		screen.Init(response, details);
		return screen;
	}

	private void Init(CrewMechanicResponse response, CrewMechanicDetails details)
	{
		if (response != null && response.Profile != null)
		{
			Settings.Profile.Update(response.Profile);
		}
		workIcon.spriteName = VMMechanicCommon.GetIconName(details.WorkType);
		itemLabel.text = details.InventoryItemNew != null ? MarketManager.GetInventoryItemName(details.InventoryItemNew) : string.Empty;
		fundsLabel.text = details.DisassembleFunds.ToString();
		plusPointsLabel.text = details.DisassembleBlueprintPlusPoints.ToString();
		consumablesLabel.text = details.DisassembleConsumablesCount.ToString();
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
