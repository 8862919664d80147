/// <summary>
/// The team search page: the teams found. IL2CPPGenericHack names its variable form so its generic
/// code is built ahead of time; VMSearchTeam fills it.
/// </summary>
public class NDataTeamsSearch : EZData.Context
{
	private readonly EZData.Collection<NDataTeamShortInfo> privateTeams = new EZData.Collection<NDataTeamShortInfo>(false);

	public EZData.Collection<NDataTeamShortInfo> Teams
	{
		get { return privateTeams; }
	}
}
