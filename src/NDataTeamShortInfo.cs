using EZData;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// One team of a team leaderboard: its name, points and place, and whether it moved up or down
/// since the board was last shown.
/// </summary>
public class NDataTeamShortInfo : Context
{
	public NDataTeamShortInfo(ShortTeam team, int points)
	{
		Id = team.Id;
		Name = team.Name;
		Points = points;
	}

	public long Id { get; private set; }

	private readonly Property<string> privateNameProperty = new Property<string>();
	public Property<string> NameProperty { get { return privateNameProperty; } }
	public string Name
	{
		get { return NameProperty.GetValue(); }
		set { NameProperty.SetValue(value); }
	}

	private readonly Property<int> privatePointsProperty = new Property<int>();
	public Property<int> PointsProperty { get { return privatePointsProperty; } }
	public int Points
	{
		get { return PointsProperty.GetValue(); }
		set { PointsProperty.SetValue(value); }
	}

	private readonly Property<int> privatePositionProperty = new Property<int>();
	public Property<int> PositionProperty { get { return privatePositionProperty; } }
	public int Position
	{
		get { return PositionProperty.GetValue(); }
		set { PositionProperty.SetValue(value); }
	}

	/// <summary>
	/// The arrow showing the move since the last showing; empty when the place is unchanged.
	/// </summary>
	private readonly Property<string> privateTeamPositionChangeIconProperty = new Property<string>();
	public Property<string> TeamPositionChangeIconProperty { get { return privateTeamPositionChangeIconProperty; } }
	public string TeamPositionChangeIcon
	{
		get { return TeamPositionChangeIconProperty.GetValue(); }
		set { TeamPositionChangeIconProperty.SetValue(value); }
	}
}
