using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Asks before the player enters the current car's underground challenge: its entrance fee and
/// the distance chosen. Entering prepares the challenge's race and opens its ready room.
/// </summary>
public class VMUndergroundConfirmationPopup : DeprecatedViewModelAbstract
{
	[Inject]
	private GameEventManager gameEventManager;

	[SerializeField]
	private UILabel entranceFeeLabel;

	[SerializeField]
	private UILabel distanceLabel;

	private GameEvent gameEvent;

	protected override void OnStart()
	{
		gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
		entranceFeeLabel.text = gameEvent.ParticipationCost != null ? gameEvent.ParticipationCost.Amount.ToString("#,0", Options.GameNumberFormatInfo) : string.Empty;
		distanceLabel.text = gameEvent.CurrentDistance.Localize();
	}

	/// <summary>
	/// Input stays locked while the server prepares the race; a failure only unlocks it.
	/// </summary>
	public void Enter()
	{
		InputLocked = true;
		gameEventManager.PrepareRace(gameEvent, () =>
		{
			InputLocked = false;
			CloseScreen(() => uiManager.Open<VMUndergroundReadyRoom>());
		}, () => InputLocked = false, () => InputLocked = false);
	}

	public override void OnBackPressed()
	{
		CloseScreen(null);
	}
}
