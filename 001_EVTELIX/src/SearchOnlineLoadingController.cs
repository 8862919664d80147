using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Waits while an opponent for a realtime drag race (REALTIME_BET) is searched; shows who was
/// found, and starts the race once the race's connection is up. Back stops the search.
/// </summary>
public class SearchOnlineLoadingController : NguiScreenController
{
	[Inject]
	private DragSearchOpponentManager searchOpponentManager;

	[Inject]
	private DragRealtimeGameManager realtimeGameManager;

	[SerializeField]
	protected UILabel opponentNameLabel;

	protected override void OnStart()
	{
		searchOpponentManager.OnConnected = token => realtimeGameManager.StartRace();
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
