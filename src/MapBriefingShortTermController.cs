/*
 * Short-term leaderboard briefing: fills its ShortTermLeaderboardEventView and opens the
 * ShortTermLeaderboardController screen on request.
 */
using UnityEngine;

public class MapBriefingShortTermController : AbstractMapBriefingController
{
	[SerializeField]
	private ShortTermLeaderboardEventView shortTermView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		shortTermView.Init(gameEventModel);
	}

	public void OpenShortTermLeaderboard()
	{
		uiManager.Open<ShortTermLeaderboardController>(null);
	}
}
