using EZData;

/// <summary>
/// The rankings screen's context: the racers of the leaderboard asked for, and the player's own
/// row when the player is on it.
/// </summary>
public class NDataLeaderboard : Context
{
	private readonly Collection<NDataContextLeaderboardEntry> privateEntries = new Collection<NDataContextLeaderboardEntry>(false);

	public Collection<NDataContextLeaderboardEntry> Entries
	{
		get { return privateEntries; }
	}

	private readonly VariableContext<NDataContextLeaderboardEntry> privatePlayerProperty = new VariableContext<NDataContextLeaderboardEntry>(null);
	public VariableContext<NDataContextLeaderboardEntry> PlayerProperty { get { return privatePlayerProperty; } }
	public NDataContextLeaderboardEntry Player
	{
		get { return PlayerProperty.Value; }
		set { PlayerProperty.Value = value; }
	}
}
