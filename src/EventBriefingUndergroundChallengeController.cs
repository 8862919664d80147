using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The underground challenge's briefing in the lobby, where the ready room goes back to: the
/// challenge of the current car as its map panel (UCView) shows it.
/// </summary>
public class EventBriefingUndergroundChallengeController : ScreenController
{
	[Inject]
	private GameEventManager gameEventManager;

	[SerializeField]
	private UCView ucView;

	protected override void OnStart()
	{
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
		ucView.Init(gameEventManager.CreateGameEventModel(gameEvent));
	}

	public void OpenReadyRoom()
	{
		CloseScreen(() => uiManager.Open<VMUndergroundReadyRoom>());
	}

	public override void OnBackPressed()
	{
		CloseScreen(null);
	}
}
