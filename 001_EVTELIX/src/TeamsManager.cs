using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The teams the player has looked at, fetched from the server and kept until a screen asks for
/// them fresh.
/// </summary>
public class TeamsManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private Client client;

	private readonly Dictionary<long, Team> cache = new Dictionary<long, Team>();

	/// <summary>
	/// The team from the cache, or from the server when it is not there; a failure goes to
	/// onFailure, and what it leaves to the ErrorHandler.
	/// </summary>
	public void GetTeam(long teamId, Action<Team> onSuccess, Func<Exception, bool> onFailure = null)
	{
		Team team;
		if (cache.TryGetValue(teamId, out team))
		{
			onSuccess.Fire(team);
			return;
		}
		client.Send<TeamRequest, TeamResponse>(Operation.GET_TEAM, new TeamRequest { TeamId = teamId }, response =>
		{
			if (response.Team != null)
			{
				cache[teamId] = response.Team;
			}
			onSuccess.Fire(response.Team);
		}, onFailure);
	}

	/// <summary>
	/// The next GetTeam for this team asks the server again.
	/// </summary>
	public void RemoveFromCache(long teamId)
	{
		cache.Remove(teamId);
	}

	/// <summary>
	/// Fetches the player's team afresh, with the bonuses now active for its members, then calls
	/// onDone; a player in no team goes on at once.
	/// </summary>
	public void LoadTeamActiveBonuses(Action onDone)
	{
		if (!settings.Profile.IsInTeam)
		{
			onDone.Fire();
			return;
		}
		RemoveFromCache(settings.Profile.TeamId);
		GetTeam(settings.Profile.TeamId, team => onDone.Fire());
	}
}
