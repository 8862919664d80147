using EVTELIX.Network.Thrift.Model;

public static class OpponentGameExtensions
{
	/// <summary>
	/// The racer who drove the recorded game; empty when the game names none.
	/// </summary>
	public static string GetOpponentName(this OpponentGame opponentGame)
	{
		return opponentGame.Opponent != null && opponentGame.Opponent.Name != null ? opponentGame.Opponent.Name : string.Empty;
	}
}
