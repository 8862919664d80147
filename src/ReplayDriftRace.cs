/// <summary>
/// The matched drift race against the opponent's recorded game rather than a live drive: the
/// opponent's car does not run beside the player's, the recorded total is what the player beats.
/// </summary>
public class ReplayDriftRace : RealtimeDriftRace
{
	protected override void CreateOpponentController()
	{
		opponentController = null;
		opponentCar.gameObject.SetActive(false);
	}
}
