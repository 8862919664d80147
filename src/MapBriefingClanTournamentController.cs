/*
 * Clan tournament briefing: fills its ClanTournamentView and opens the clan race standings or the
 * promoter.
 */
using UnityEngine;

public class MapBriefingClanTournamentController : AbstractMapBriefingController
{
	// MONOBEHAVIOUR FIELDS
	[SerializeField]
	private ClanTournamentView clanTournamentView;

	// PUBLIC METHODS
	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		clanTournamentView.Init(gameEventModel);
	}

	public void OpenClanRaceStandings()
	{
		uiManager.Open<VMClanRaceStandings>(null);
	}

	public void RefreshClanEvent()
	{
		PromoterController promoter = uiManager.Open<PromoterController>(null);
		// The events tab and race club are selected from OnStarted, not right after Open.
		promoter.Events.OnStarted.Add(delegate
		{
			promoter.OpenEventsTab();
			promoter.SelectRaceClub();
		});
	}
}
