using UnityEngine;

/// <summary>
/// The short-term leaderboard's briefing once it has ended: the place the player finished at,
/// and whether it wins a prize.
/// </summary>
public class ShortTermLeaderboardFinishedSubview : MonoBehaviour
{
	[SerializeField]
	private UILabel positionLabel;

	[SerializeField]
	private GameObject inTopGO;

	[SerializeField]
	private GameObject notInTopGO;

	public void Init(GameShortTermEventModel gameEvent)
	{
		ShortTermLeaderboardInfoModel info = gameEvent.ShortTermLeaderboardEvent;
		positionLabel.text = info.YourPosition > 0 ? info.YourPosition.ToString() : "-";
		inTopGO.SetActive(info.IsInTop);
		notInTopGO.SetActive(!info.IsInTop);
	}
}
