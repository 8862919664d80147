using UnityEngine;

/// <summary>
/// A trigger on a drift track: a car passing through it gets Score points and ScoreMultiplier
/// more multiplier on its current drift (DriftRaceTracker).
/// </summary>
public class DriftScoreModifier : MonoBehaviour
{
	[SerializeField]
	private int score;

	[SerializeField]
	private float scoreMultiplier;

	public int Score
	{
		get { return score; }
	}

	public float ScoreMultiplier
	{
		get { return scoreMultiplier; }
	}
}
