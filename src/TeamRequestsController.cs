using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The requests to join the team, one row each (TeamJoinRequestsItemSubcontroller, made from the
/// template row); the leader takes a user in or turns the request down, and the row goes.
/// </summary>
public class TeamRequestsController : NguiScreenController
{
	[Inject]
	private TeamsManager teamsManager;

	[SerializeField]
	private TeamJoinRequestsItemSubcontroller itemTemplate;

	private readonly List<TeamJoinRequestsItemSubcontroller> items = new List<TeamJoinRequestsItemSubcontroller>();

	public void Init(Team team)
	{
		itemTemplate.gameObject.SetActive(false);
		teamsManager.GetTeamJoinPetitions(settings.Profile, petitions =>
		{
			foreach (TeamJoinPetition petition in petitions)
			{
				var item = Instantiate(itemTemplate, itemTemplate.transform.parent, false);
				item.gameObject.SetActive(true);
				item.Init(petition);
				items.Add(item);
			}
		});
	}

	public void OnAcceptPressed(TeamJoinRequestsItemSubcontroller item)
	{
		Answer(item, true);
	}

	public void OnRejectPressed(TeamJoinRequestsItemSubcontroller item)
	{
		Answer(item, false);
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}

	private void Answer(TeamJoinRequestsItemSubcontroller item, bool accept)
	{
		teamsManager.TeamAnswerJoinPetition(settings.Profile, item.JoinTeamRequest.UserId, accept, team =>
		{
			items.Remove(item);
			Destroy(item.gameObject);
		});
	}
}
