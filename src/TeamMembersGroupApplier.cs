using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// One group of the team screen's member list (the members of one team event, or all of them):
/// its rows are bound to the group's context.
/// </summary>
public class TeamMembersGroupApplier : QuickGettersMonoBehaviour
{
	[Inject]
	private Settings settings;

	/// <summary>
	/// canKickMembers: the viewer leads the team; minTournamentWinCount: the wins a member needs
	/// in the tournament.
	/// </summary>
	public void Apply(TeamEventFullInfo membersGroup, bool canKickMembers, int minTournamentWinCount)
	{
		DependencyInjector.InjectObject(this);
		ItemDataContext.SetContext(new NDataTeamMembersGroup(settings, membersGroup, canKickMembers, minTournamentWinCount));
	}
}
