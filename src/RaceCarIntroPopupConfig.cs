/// <summary>
/// What the car introduction roadmap shows: the event, the player's car model, and after a race
/// its outcome.
/// </summary>
public class RaceCarIntroPopupConfig
{
	public GameEventModel EventModel;

	public string ModelName;

	public bool PlayOpponentsAnimation;

	public bool Winner;

	public int PreviousRaceNum;

	/// <summary>
	/// Seconds between the winner's and the loser's times.
	/// </summary>
	public float WinTimeDifference;
}
