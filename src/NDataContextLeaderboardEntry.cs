using EVTELIX.Network.Thrift.Model;
using EZData;

/// <summary>
/// One row of a leaderboard list: the racer's place, name and best time. IL2CPPGenericHack names
/// its list and variable forms so their generic code is built ahead of time; VMLeaderboard fills
/// them (NDataLeaderboard).
/// </summary>
public class NDataContextLeaderboardEntry : EZData.Context
{
	public NDataContextLeaderboardEntry(LeaderboardEntry entry)
	{
		Rank = entry.Rank;
		Name = entry.Name;
		Time = (entry.TimeInMillis / 1000f).ToString("0.000");
	}

	private readonly Property<int> privateRankProperty = new Property<int>();
	public Property<int> RankProperty { get { return privateRankProperty; } }
	public int Rank
	{
		get { return RankProperty.GetValue(); }
		set { RankProperty.SetValue(value); }
	}

	private readonly Property<string> privateNameProperty = new Property<string>();
	public Property<string> NameProperty { get { return privateNameProperty; } }
	public string Name
	{
		get { return NameProperty.GetValue(); }
		set { NameProperty.SetValue(value); }
	}

	private readonly Property<string> privateTimeProperty = new Property<string>();
	public Property<string> TimeProperty { get { return privateTimeProperty; } }
	public string Time
	{
		get { return TimeProperty.GetValue(); }
		set { TimeProperty.SetValue(value); }
	}
}
