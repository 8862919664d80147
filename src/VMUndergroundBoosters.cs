using System.Linq;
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

	/// <summary>
	/// The map event race's scene, whose race (GameEventRace) races the event chosen on the map.
	/// </summary>
	public void Race()
	{
		CloseScreen(() => uiManager.LoadScene("Race"));
	}

	public override void OnBackPressed()
	{
		CloseScreen(() => uiManager.Open<VMUndergroundReadyRoom>());
	}
}
