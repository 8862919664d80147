using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The short-term leaderboard: its name, where the player stands and the prizes its places win.
/// </summary>
public class ShortTermLeaderboardController : ScreenController
{
	[Inject]
	private GameEventManager gameEventManager;

	[SerializeField]
	private UILabel eventNameLabel;

	[SerializeField]
	private UILabel positionLabel;

	[SerializeField]
	private UILabel bestTimeLabel;

	[SerializeField]
	private GameObject prizesButtonGO;

	protected override void OnStart()
	{
		var model = gameEventManager.GameEventsList.GetGameEventData(EventType.SHORT_TERM_LEADERBOARD, true) as GameShortTermEventModel;
		ShortTermLeaderboardInfoModel info = model != null ? model.ShortTermLeaderboardEvent : new ShortTermLeaderboardInfoModel();
		eventNameLabel.text = model != null && !string.IsNullOrEmpty(model.EventName) ? model.EventName : EventType.SHORT_TERM_LEADERBOARD.ToString().Localize();
		positionLabel.text = info.YourPosition > 0 ? info.YourPosition.ToString() : "-";
		bestTimeLabel.text = info.YourBestTime > 0f ? info.YourBestTime.ToString("0.000") : "-";
		ShortTermLeaderboardStats stats = settings.Profile.ShortTermStats;
		prizesButtonGO.SetActive(stats != null && stats.PlacePrizes != null && stats.PlacePrizes.Count > 0);
	}

	/// <summary>
	/// The prizes of the places, tier by tier (the prizes popup's hint mode).
	/// </summary>
	public void ShowPrizes()
	{
		uiManager.Open<ShortTermLeaderboardPrizesController>().InitHint(settings.Profile.ShortTermStats.PlacePrizes);
	}

	public override void OnBackPressed()
	{
		CloseScreen(null);
	}
}
