using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The standings of a clan tournament: opened from its briefing, and by the map once with the
/// final standings of the car's last tournament.
/// </summary>
public class VMClanRaceStandings : DeprecatedViewModelAbstract
{
	[Inject]
	private EVTELIX.Network.Client client;

	[Inject]
	private ErrorHandler errorHandler;

	/// <summary>
	/// The running tournament: the clan points the car has earned in it and the time it has left.
	/// </summary>
	[SerializeField]
	private GameObject currentStats;

	[SerializeField]
	private UILabel clanPointsLabel;

	[SerializeField]
	private UILabel timeLeftLabel;

	/// <summary>
	/// The finished tournament: the player's contribution and the award of the team's place.
	/// </summary>
	[SerializeField]
	private GameObject finalStats;

	[SerializeField]
	private UILabel contributionLabel;

	[SerializeField]
	private UILabel awardLabel;

	/// <summary>
	/// The final standings shown, the team's and the player's own; null while the screen shows the
	/// running tournament.
	/// </summary>
	public ClanRaceStats FinalRaceStats { get; private set; }

	public ClanMemberStats FinalMemberStats { get; private set; }

	public void SetFinalStats(ClanRaceStats raceStats, ClanMemberStats memberStats)
	{
		FinalRaceStats = raceStats;
		FinalMemberStats = memberStats;
	}

	protected override void OnStart()
	{
		currentStats.SetActive(FinalRaceStats == null);
		finalStats.SetActive(FinalRaceStats != null);
		if (FinalRaceStats != null)
		{
			contributionLabel.text = FinalMemberStats != null ? FinalMemberStats.Contribution.ToString() : "0";
			awardLabel.text = FinalRaceStats.Award.ToString();
			return;
		}
		EVTELIX.PlayerCars.PlayerCar car = settings.Profile.PlayerCars.CurrentCar;
		clanPointsLabel.text = car.EarnedClanPoints.ToString();
		GameEvent clanEvent = car.FindEventByType(EventType.CLAN_TOURNAMENT);
		errorHandler.Execute(onFailure => client.GetClanStats(clanEvent != null ? clanEvent.Id : (int?)null, ShowCurrentStats, onFailure));
	}

	private void ShowCurrentStats(ClanRaceStats stats)
	{
		TimeSpan left = TimeSpan.FromSeconds(Math.Max(0, stats.TimeLeft));
		timeLeftLabel.text = string.Format("{0} {1}d:{2:00}:{3:00}", Localization.Get("clanEventTileLeft"), left.Days, left.Hours, left.Minutes);
	}

	public void OnOkPressed()
	{
		CloseScreen();
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
