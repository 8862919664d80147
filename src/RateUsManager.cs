using UnityEngine;

/// <summary>
/// Asks the player to rate the game once they have won enough races: wins are counted across
/// sessions, and the request is made once.
/// </summary>
public class RateUsManager
{
	public const int WINS_BEFORE_ASKING = 3;

	private const string WINS_KEY = "RateUsWins";

	private const string ASKED_KEY = "RateUsAsked";

	[Inject]
	private UIManager uiManager;

	[Inject]
	private SystemTools systemTools;

	public void ProcessRaceResults(FullPlayerStatistics statistics)
	{
		if (!statistics.Winner || PlayerPrefs.GetInt(ASKED_KEY, 0) != 0)
			return;
		int wins = PlayerPrefs.GetInt(WINS_KEY, 0) + 1;
		PlayerPrefs.SetInt(WINS_KEY, wins);
		if (wins < WINS_BEFORE_ASKING)
			return;
		PlayerPrefs.SetInt(ASKED_KEY, 1);
		uiManager.Alert.Confirm("rateUs-message", "buttonLabelOk", systemTools.OpenAppInStore, "buttonLabelCancel");
	}
}
