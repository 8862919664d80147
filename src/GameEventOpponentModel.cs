using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A racer of a map event as its panels show it: the player, or one of the opponents the server
/// prepared (name, team, car and its rank, and how hard it is for the player's car).
/// </summary>
public class GameEventOpponentModel
{
	/// <summary>
	/// An opponent ranked this much above the player's car is out of reach.
	/// </summary>
	public const int ImpossibleRankDelta = 50;

	public string Name { get; set; }

	public string TeamName { get; set; }

	public int CarId { get; set; }

	public int CarRank { get; set; }

	public OpponentComplexity Complexity { get; set; }

	/// <summary>
	/// Already raced in this set, and won or lost.
	/// </summary>
	public bool PassedWin { get; set; }

	public bool PassedLose { get; set; }

	/// <summary>
	/// Below the player's car rank an opponent is easy; up to it normal; above it hard, and
	/// impossible from ImpossibleRankDelta on.
	/// </summary>
	public static OpponentComplexity GetComplexity(int opponentRank, int playerRank)
	{
		if (opponentRank < playerRank)
			return OpponentComplexity.EASY;
		if (opponentRank == playerRank)
			return OpponentComplexity.NORMAL;
		return opponentRank - playerRank < ImpossibleRankDelta ? OpponentComplexity.HARD : OpponentComplexity.IMPOSSIBLE;
	}
}
