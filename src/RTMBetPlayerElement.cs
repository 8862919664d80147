using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A racer (or team) qualified in a realtime league's group: name and points; the player's own row
/// (or team's) stands out.
/// </summary>
public class RTMBetPlayerElement : MonoBehaviour
{
	[SerializeField]
	private Text nameText;

	[SerializeField]
	private Text scoreText;

	[SerializeField]
	private GameObject teamIcon;

	[SerializeField]
	private GameObject playerHighlight;

	public void Init(RealtimeLeagueQualifiedMember player, bool isTeamLeague, bool isPlayer)
	{
		nameText.text = player.Name;
		scoreText.text = player.Score.ToString();
		teamIcon.SetActive(isTeamLeague);
		playerHighlight.SetActive(isPlayer);
	}
}
