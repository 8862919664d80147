using UnityEngine;

/// <summary>
/// The drag race's result: who won, both times (DNF for a race the player didn't finish), a new
/// record, the racers' avatars. Continue shows the race's rewards, if it won any, and leaves the
/// race for the garage.
/// </summary>
public class RaceResultScreenController : NguiScreenController
{
	[SerializeField]
	protected UILabel resultLabel;

	[SerializeField]
	protected UILabel playerTimeLabel;

	[SerializeField]
	protected UILabel opponentTimeLabel;

	[SerializeField]
	protected UITexture playerAvatar;

	[SerializeField]
	protected UITexture opponentAvatar;

	private DragRace race;

	private FullPlayerStatistics player;

	private RaceRewardsScreenController rewardsScreen;

	/// <summary>The race's event type.</summary>
	public int Type { get; private set; }

	public bool CarBoosters { get; private set; }

	public bool NewRecord { get; private set; }

	public void Init(DragRace race, FullPlayerStatistics player, FullStatistics opponent, int type, RaceRewardsScreenController rewardsScreen, bool carBoosters, bool finished, bool shouldCheckRecord)
	{
		this.race = race;
		this.player = player;
		this.rewardsScreen = rewardsScreen;
		Type = type;
		CarBoosters = carBoosters;
		// A record needs a finish faster than the old best (none yet counts as beaten).
		NewRecord = shouldCheckRecord && finished && (player.OldRecord <= 0f || player.Time < player.OldRecord);
		resultLabel.text = (player.Winner ? "labelYouWin" : "labelYouLose").Localize();
		playerTimeLabel.text = finished ? player.Time.ToString("0.000") : "DNF";
		opponentTimeLabel.text = opponent != null && opponent.Time > 0f ? opponent.Time.ToString("0.000") : "DNF";
	}

	/// <summary>A null avatar leaves that racer's picture as it is.</summary>
	public void SetAvatars(Texture2D playerTexture = null, Texture2D opponentTexture = null)
	{
		if (playerTexture != null)
			playerAvatar.mainTexture = playerTexture;
		if (opponentTexture != null)
			opponentAvatar.mainTexture = opponentTexture;
	}

	public void OnContinuePressed()
	{
		CloseScreen(() =>
		{
			if (rewardsScreen != null && player.Awards != null)
			{
				rewardsScreen.gameObject.SetActive(true);
				// This screen is gone by the time the rewards close, and a callback on a destroyed
				// object is not fired: the rewards get the race and the UI manager themselves.
				DragRace leaving = race;
				UIManager ui = uiManager;
				rewardsScreen.Init(player.Awards, () => leaving.ClearRaceScene(() => ui.LoadScene(SceneName.Garage)));
				uiManager.Open(rewardsScreen);
			}
			else
			{
				LeaveRace();
			}
		});
	}

	private void LeaveRace()
	{
		race.ClearRaceScene(() => uiManager.LoadScene(SceneName.Garage));
	}
}
