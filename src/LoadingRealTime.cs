using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The loading screen of a realtime race: who the player races, while the race scene loads.
/// </summary>
public class LoadingRealTime : LoadingScreenBaseController
{
	[SerializeField]
	protected UILabel opponentNameLabel;

	public void Init(OpponentGame opponent)
	{
		opponentNameLabel.text = opponent.GetOpponentName();
	}
}
