using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Waits while an opponent for a realtime drag race (REALTIME_BET) is searched; shows who was
/// found, and once the race's connection is up runs the bets round, whose end starts the race (a
/// rematch searches again). Back stops the search.
/// </summary>
public class SearchOnlineLoadingController : NguiScreenController
{
	[Inject]
	private DragSearchOpponentManager searchOpponentManager;

	[Inject]
	private DragRealtimeGameManager realtimeGameManager;

	[SerializeField]
	protected UILabel opponentNameLabel;

	[SerializeField]
	private BetsController betsController;

	protected override void OnStart()
	{
		betsController.OnLoadRace += realtimeGameManager.StartRace;
		betsController.OnRematch += Search;
		Search();
	}

	private void Search()
	{
		searchOpponentManager.OnConnected = token => betsController.StartBetsProcess(token, isDriftRace: false);
		searchOpponentManager.SendSearchOpponentRequest(OnOpponentFound, OnSearchFailed);
	}

	private void OnOpponentFound(OpponentGame opponent)
	{
		opponentNameLabel.text = opponent.GetOpponentName();
	}

	private void OnSearchFailed()
	{
		CloseScreen(() => uiManager.Alert.Error("searchOpponentFailed"));
	}

	public override void OnBackPressed()
	{
		searchOpponentManager.StopSearch();
		CloseScreen();
	}
}
