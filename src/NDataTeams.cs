using EZData;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The teams the team screens show: the player's own team (MemberTeam, edited by the settings
/// screen) and the team being looked at (ViewTeam), which the settings compare against.
/// </summary>
public class NDataTeams : Context
{
	private readonly VariableContext<NDataTeamFullInfo> privateMemberTeamProperty = new VariableContext<NDataTeamFullInfo>(null);
	private readonly VariableContext<NDataTeamFullInfo> privateViewTeamProperty = new VariableContext<NDataTeamFullInfo>(null);

	public VariableContext<NDataTeamFullInfo> MemberTeamProperty
	{
		get { return privateMemberTeamProperty; }
	}

	public NDataTeamFullInfo MemberTeam
	{
		get { return MemberTeamProperty.Value; }
		set { MemberTeamProperty.Value = value; }
	}

	private readonly Collection<NDataTeamJoinRequest> privateJoinRequests = new Collection<NDataTeamJoinRequest>(false);

	/// <summary>
	/// The requests to join the player's team, as the leader's requests screen lists them.
	/// </summary>
	public Collection<NDataTeamJoinRequest> JoinRequests
	{
		get { return privateJoinRequests; }
	}

	public VariableContext<NDataTeamFullInfo> ViewTeamProperty
	{
		get { return privateViewTeamProperty; }
	}

	public NDataTeamFullInfo ViewTeam
	{
		get { return ViewTeamProperty.Value; }
		set { ViewTeamProperty.Value = value; }
	}

	/// <summary>
	/// Takes the team the server sent: it is the one looked at, and also the player's own when the
	/// player is in it.
	/// </summary>
	public void UpdateTeams(Team team)
	{
		var settings = DependencyInjector.Resolve<EVTELIX.Settings>();
		ViewTeam = new NDataTeamFullInfo(settings, team);
		if (settings.Profile != null && settings.Profile.TeamId == team.Id)
			MemberTeam = new NDataTeamFullInfo(settings, team);
	}
}
