using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A prize group of a realtime league's leaderboard: its name, the points it takes and how many
/// are in it; the player's group stands out, and its prize button shows what the group wins.
/// </summary>
public class RTMBetLeaderboardElement : MonoBehaviour
{
	[SerializeField]
	private Text nameText;

	[SerializeField]
	private Text scoreText;

	[SerializeField]
	private Text membersText;

	[SerializeField]
	private GameObject playerGroupHighlight;

	private RealtimeLeaguePlace group;

	private Action<RealtimeLeaguePlace> showPrize;

	public void Init(RealtimeLeaguePlace group, bool playerGroup, Action<RealtimeLeaguePlace> showPrize)
	{
		this.group = group;
		this.showPrize = showPrize;
		nameText.text = group.LocalizedName.ParseServerLocalization();
		scoreText.text = group.Score.ToString();
		membersText.text = group.Members.ToString();
		playerGroupHighlight.SetActive(playerGroup);
	}

	/// <summary>
	/// The group's prize button.
	/// </summary>
	public void OnPrizePressed()
	{
		showPrize.Fire(group);
	}
}
