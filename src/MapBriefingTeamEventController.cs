/*
 * Team event briefing: injects dependencies and fills its TeamEventView. It opens the team events
 * list, or fetches the team tournament leaderboard and opens its stats screen.
 */
using UnityEngine;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

public class MapBriefingTeamEventController : AbstractMapBriefingController {
	// INJECTABLE
	[Inject]
	private TeamsManager teamsManager;

    [SerializeField]
    private TeamEventView teamEventView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		// Injected here so teamsManager is set before TeamEventStats can use it.
		DependencyInjector.Inject(this);

        teamEventView.Init(gameEventModel);
	}

    public void TeamEvents()
    {
		uiManager.Open<VMTeamEvents>(null);
	}
	
	public void TeamEventStats()
	{
		// Input is unlocked again when the request completes or fails.
		InputLocked = true;
		teamsManager.CheckTeamTournamentLeaderboard(
			delegate(List<TeamEventLeaderboard> entries) {
				InputLocked = false;
				// An empty leaderboard opens nothing.
				if (entries.Count > 0) {
					uiManager.Open<TeamEventStatsController>(null).Init(entries);
				}
			},
			delegate {
				InputLocked = false;
			});
	}
}
