using UnityEngine;
using UnityEngine.UI;
using LeaderboardEntry = EVTELIX.Network.Thrift.Model.LeaderboardEntry;

/// <summary>
/// A row of the drift leaderboard: place, name and best total; the player's own row stands out.
/// </summary>
public class DriftLeaderboardElement : MonoBehaviour
{
	[SerializeField]
	private Text positionText;

	[SerializeField]
	private Text nameText;

	[SerializeField]
	private Text scoreText;

	[SerializeField]
	private GameObject playerHighlight;

	public void Init(LeaderboardEntry entry, bool isPlayer)
	{
		// Rank is zero-based.
		positionText.text = (entry.Rank + 1).ToString();
		nameText.text = entry.Name;
		scoreText.text = new Fint(entry.TotalScore).ToString();
		playerHighlight.SetActive(isPlayer);
	}
}
