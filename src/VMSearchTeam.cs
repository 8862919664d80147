using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// View Model for the team search: the teams whose name holds the text typed, and the one picked
/// opens on the team screen.
/// </summary>
public class VMSearchTeam : DeprecatedViewModelAbstract
{
	/// <summary>
	/// Injected teams manager.
	/// </summary>
	[Inject]
	private TeamsManager teamsManager;

	[SerializeField]
	private UIInput searchInput;

	/// <summary>
	/// The search page's context, which lists the teams found.
	/// </summary>
	private NDataTeamsSearch contextSearch;

	/// <summary>
	/// Called on awake: the view shows the search page's context, and the first search finds any team.
	/// </summary>
	protected override void OnAwake()
	{
		contextSearch = N2ORootContext.GetContext<NDataTeamsSearch>();
		RootContext.SetContext(contextSearch);
		Search();
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}

	/// <summary>
	/// Searches for the text typed.
	/// </summary>
	public void Search()
	{
		teamsManager.SearchTeams(searchInput.value, teams =>
		{
			contextSearch.Teams.Clear();
			foreach (ShortTeam team in teams)
			{
				contextSearch.Teams.Add(new NDataTeamShortInfo(team, team.Rating));
			}
		});
	}

	/// <summary>
	/// Opens the team picked in the list on the team screen.
	/// </summary>
	public void OpenSelectedTeam()
	{
		NDataTeamShortInfo team = contextSearch.Teams.SelectedItem;
		if (team != null)
		{
			VMTeamInfo.OpenAndInit(uiManager, team.Id);
		}
	}
}
