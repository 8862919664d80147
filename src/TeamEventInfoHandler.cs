using UnityEngine;

/// <summary>
/// The started team event of a player whose car is entered in it: the event's name, the races
/// still to win and the opponent of the next race.
/// </summary>
public class TeamEventInfoHandler : MonoBehaviour
{
	[SerializeField]
	private UILabel eventNameLabel;

	[SerializeField]
	private UILabel restRacesLabel;

	[SerializeField]
	private OpponentView opponentView;

	public void Init(GameTeamEventModel gameEvent)
	{
		eventNameLabel.text = gameEvent.TeamEvent.Name;
		restRacesLabel.text = gameEvent.TeamEvent.RestRacesInfo;
		opponentView.Init(gameEvent.SelectedOpponent, false);
	}
}
