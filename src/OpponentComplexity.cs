/// <summary>
/// How hard an opponent is for the player's car, from the two cars' ranks.
/// </summary>
public enum OpponentComplexity
{
	EASY,
	NORMAL,
	HARD,
	IMPOSSIBLE
}
