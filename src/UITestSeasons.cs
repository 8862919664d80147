/*
 * UI test that opens the season briefing from the lobby's season tile, presses Back to the lobby,
 * then opens the season standings leaderboard from its tile. Each helper reloads the lobby seasons
 * first and waits for the target screen before returning.
 */
using System.Collections;
using EVTELIX;
using Network.Service;
using UnityEngine;

public class UITestSeasons : UITestGenericFunctions
{
	private const string LOBBY_TILE = "EventTile-SEASON";
	private const string SEASON_LEADERBOARD =  "SeasonLeaderboardTile";
	
	[UITest]
	public IEnumerable OpenSeasonsScreensFromLobby()
	{
		yield return StartCoroutine(OpenSeasonBriefing());
		
		yield return PressBack();

		yield return WaitFor(new ScreenAppeared<LobbyScreen>());
		yield return StartCoroutine(OpenSeasonsLeaderBoardLobby());
	}

	private IEnumerator OpenSeasonBriefing()
	{
		yield return LoadLobbySeasons();
		yield return WaitFor(new ObjectAppeared(LOBBY_TILE));
		// The tile's Loading child must disappear before the press, so the press lands on a tile
		// that has finished loading.
		yield return WaitFor(new ObjectDisappeared("EventTile-SEASON/Loading"));
		yield return Press(LOBBY_TILE);
		yield return WaitFor(new ScreenAppeared<LeagueTournamentScreen>());
	}
	
	private IEnumerator OpenSeasonsLeaderBoardLobby()
	{
		yield return LoadLobbySeasons();

		yield return WaitFor(new ObjectAppeared(SEASON_LEADERBOARD));

		yield return Press(SEASON_LEADERBOARD);
		yield return WaitFor(new ScreenAppeared<SeasonStandingLeaderboardScreen>());
	}
}
