using EVTELIX.Network.Thrift.Model;

/// <summary>
/// View Model for the requests to join the player's team: the leader takes each user in or turns
/// the request down.
/// </summary>
public class VMTeamRequests : DeprecatedViewModelAbstract
{
	/// <summary>
	/// Injected teams manager.
	/// </summary>
	[Inject]
	private TeamsManager teamsManager;

	/// <summary>
	/// Teams context data, which holds the listed requests.
	/// </summary>
	private NDataTeams contextTeams;

	/// <summary>
	/// Called on awake: the requests are loaded afresh.
	/// </summary>
	protected override void OnAwake()
	{
		contextTeams = N2ORootContext.GetContext<NDataTeams>();
		contextTeams.JoinRequests.Clear();
		teamsManager.GetTeamJoinPetitions(settings.Profile, petitions =>
		{
			foreach (TeamJoinPetition petition in petitions)
			{
				contextTeams.JoinRequests.Add(new NDataTeamJoinRequest(petition, OnRequestPressed));
			}
		});
	}

	/// <summary>
	/// Raised when back pressed.
	/// </summary>
	public override void OnBackPressed()
	{
		CloseScreen();
	}

	/// <summary>
	/// A request's accept or reject button: the answered request leaves the list, and the teams
	/// take the team the server sent back.
	/// </summary>
	private void OnRequestPressed(bool accept, long userId)
	{
		teamsManager.TeamAnswerJoinPetition(settings.Profile, userId, accept, team =>
		{
			contextTeams.UpdateTeams(team);
			for (int i = contextTeams.JoinRequests.Count - 1; i >= 0; i--)
			{
				if (contextTeams.JoinRequests.GetItem(i).UserId == userId)
				{
					contextTeams.JoinRequests.Remove(i);
				}
			}
		});
	}
}
