using UnityEngine;
using UnityEngine.UI;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

/// <summary>
/// The drift result against an opponent: both racers' avatars and whether the player won, besides
/// the total.
/// </summary>
public partial class DriftResultScreen
{
	[SerializeField]
	private RawImage playerAvatar;

	[SerializeField]
	private RawImage opponentAvatar;

	[SerializeField]
	private Text opponentNameText;

	[SerializeField]
	private GameObject winnerMark;

	public void Init(DriftRace race, FullStatistics player, FullStatistics opponent, EventType type, RaceRewardsScreenController rewardsScreen)
	{
		TotalScore = race.TotalScore;
		opponentNameText.text = opponent.PlayerName;
		winnerMark.SetActive(player.Winner);
	}

	/// <summary>
	/// An avatar left null keeps the one shown.
	/// </summary>
	public void SetAvatars(Texture2D playerTexture = null, Texture2D opponentTexture = null)
	{
		if (playerTexture != null)
			playerAvatar.texture = playerTexture;
		if (opponentTexture != null)
			opponentAvatar.texture = opponentTexture;
	}
}
