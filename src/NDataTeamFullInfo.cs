using EZData;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A team as the team screens show and edit it: the team itself, its description and its
/// settings and restrictions (type, style, minimum class, rank and car points).
/// </summary>
public class NDataTeamFullInfo : Context
{
	private readonly Property<string> privateTeamDescriptionProperty = new Property<string>(string.Empty);
	private readonly VariableContext<NDataTeamFullRestrictions> privateRestrictionsProperty = new VariableContext<NDataTeamFullRestrictions>(new NDataTeamFullRestrictions());

	public NDataTeamFullInfo()
	{
	}

	public NDataTeamFullInfo(EVTELIX.Settings settings, Team team)
	{
		Team = team;
		TeamDescription = team.Description ?? string.Empty;
		Restrictions.Init(settings, team.Type, team.Style, team.MemberRestriction ?? new TeamMemberRestriction());
	}

	public Team Team { get; private set; }

	public Property<string> TeamDescriptionProperty
	{
		get { return privateTeamDescriptionProperty; }
	}

	public string TeamDescription
	{
		get { return TeamDescriptionProperty.GetValue(); }
		set { TeamDescriptionProperty.SetValue(value); }
	}

	public VariableContext<NDataTeamFullRestrictions> RestrictionsProperty
	{
		get { return privateRestrictionsProperty; }
	}

	public NDataTeamFullRestrictions Restrictions
	{
		get { return RestrictionsProperty.Value; }
		set { RestrictionsProperty.Value = value; }
	}
}
