using UnityEngine;

/// <summary>
/// The short-term leaderboard's briefing while the current car may race it: the player's place
/// and best time over the distance, and the opponent of the next race.
/// </summary>
public class ShortTermLeaderboardNormalSubview : MonoBehaviour
{
	[SerializeField]
	private UILabel positionLabel;

	[SerializeField]
	private UILabel bestTimeLabel;

	[SerializeField]
	private OpponentView opponentView;

	/// <summary>
	/// No place yet (0) and no time yet show a dash.
	/// </summary>
	public void Init(GameShortTermEventModel gameEvent)
	{
		ShortTermLeaderboardInfoModel info = gameEvent.ShortTermLeaderboardEvent;
		positionLabel.text = info.YourPosition > 0 ? info.YourPosition.ToString() : "-";
		bestTimeLabel.text = info.YourBestTime > 0f ? info.YourBestTime.ToString("0.000") : "-";
		opponentView.Init(gameEvent.SelectedOpponent, false);
	}
}
