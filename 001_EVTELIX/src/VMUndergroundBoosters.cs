using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The last stop before an underground race: the boosters (consumables) the profile holds, then
/// the race against the rival picked in the ready room.
/// </summary>
public class VMUndergroundBoosters : DeprecatedViewModelAbstract
{
	[SerializeField]
	private UILabel boostersLabel;

	protected override void OnStart()
	{
		var consumables = settings.Profile.Thrift.Consumables;
		boostersLabel.text = consumables != null ? consumables.Values.Sum().ToString() : "0";
	}

	public void Race()
	{
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
		CloseScreen(() => uiManager.LoadRace<GameEventRace>(gameEvent.RaceTrack));
	}

	public override void OnBackPressed()
	{
		CloseScreen(() => uiManager.Open<VMUndergroundReadyRoom>());
	}
}
