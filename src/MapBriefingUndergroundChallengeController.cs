/*
 * Underground challenge briefing: fills its UCView and handles the enter, continue and claim
 * buttons. Enter and continue lock input, which unlocks when the opened popup hides or the prepare
 * request fails. Claim opens the results screen.
 */
using UnityEngine;

public class MapBriefingUndergroundChallengeController : AbstractMapBriefingController
{
	[Inject]
	private TickersManager tickersManager;

	[Inject]
	private GameEventManager gameEventManager;

	[SerializeField]
	private UCView ucView;

	// PUBLIC METHODS
	protected override void InitBriefing(GameEventModel gameEventModel)
    {
        ucView.Init(gameEventModel);
	}

	public void OnEnterUndergroundChallenge()
	{
		InputLocked = true;
		GameEvent @event = settings.Profile.PlayerCars.CurrentCar.FindEventByType(global::EVTELIX.Network.Thrift.Model.EventType.UNDERGROUND_CHALLENGE);
		// ManualDistance is filled only when unset, so an earlier choice survives.
		if (!@event.ManualDistance.HasValue)
		{
			@event.ManualDistance = @event.Distance;
		}
		VMUndergroundConfirmationPopup view = uiManager.Open<VMUndergroundConfirmationPopup>(null);
		// Unlocking waits for the popup's OnHidden event.
		view.Events.OnHidden.Add(delegate
        {
			InputLocked = false;
		});
	}

	public void OnContinueUndergroundChallenge()
	{
		GameEvent @event = settings.Profile.PlayerCars.CurrentCar.FindEventByType(global::EVTELIX.Network.Thrift.Model.EventType.UNDERGROUND_CHALLENGE);
		// Without a valid prepare response the race is prepared first. A non-raceable event
		// returns without locking input.
		if (!@event.IsRacePrepareResponseValid())
		{
			if (!@event.IsRaceable)
			{
				return;
			}
			InputLocked = true;
			// On failure the error handler unlocks input.
			gameEventManager.PrepareRace(@event, delegate
			{
				VMUndergroundReadyRoom view = uiManager.Open<VMUndergroundReadyRoom>(null);
				view.Events.OnHidden.Add(delegate
                {
					InputLocked = false;
				});
			}, delegate
			{
				InputLocked = false;
			}, delegate
			{
				InputLocked = false;
			});
		}
		else
		{
			// A valid prepare response opens the ready room directly.
			InputLocked = true;
			VMUndergroundReadyRoom view = uiManager.Open<VMUndergroundReadyRoom>(null);
			view.Events.OnHidden.Add(delegate
            {
				InputLocked = false;
			});
		}
	}

	public void OnClaimPrizeUndergroundChallenge()
	{
        uiManager.Open<UndergroundResultsController>(null);
	}
}
