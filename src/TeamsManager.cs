using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using Profile = EVTELIX.Profile;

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

	[Inject]
	private GameEventManager gameEventManager;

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
		client.GetTeam(teamId, loaded =>
		{
			if (loaded != null)
			{
				cache[teamId] = loaded;
			}
			onSuccess.Fire(loaded);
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

	/// <summary>
	/// Joins an open team, or asks to join a closed one (the player then stands as its candidate);
	/// a price is paid when the join cooldown is bought off. onSuccess gets the team as it is now.
	/// </summary>
	public void TeamJoin(Profile profile, long teamId, Price price, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		client.TeamJoin(teamId, price, team => OnTeamChanged(profile, team, onSuccess), onFailure);
	}

	/// <summary>
	/// Leaves the team, or takes back the request to join it.
	/// </summary>
	public void TeamLeave(Profile profile, long teamId, Action onDone)
	{
		client.TeamLeave(teamId, team => OnTeamChanged(profile, team, t => onDone.Fire()), null);
	}

	/// <summary>
	/// The leader's new description, type, style and member restriction for the player's team.
	/// </summary>
	public void TeamSaveSettings(Profile profile, string description, TeamType type, TeamStyle style, TeamMemberRestriction restriction, Action<Team> onSuccess, Action<Exception> onFailure)
	{
		client.TeamSaveSettings(profile.TeamId, description, type, style, restriction, team => OnTeamChanged(profile, team, onSuccess), e =>
		{
			onFailure.Fire(e);
			return onFailure != null;
		});
	}

	/// <summary>
	/// The leader expels a member from the player's team.
	/// </summary>
	public void TeamAbandonUser(Profile profile, long userId, Action<Team> onSuccess)
	{
		client.TeamAbandonUser(profile.TeamId, userId, team => OnTeamChanged(profile, team, onSuccess), null);
	}

	/// <summary>
	/// The leader hands the lead of the player's team to a member and becomes a member.
	/// </summary>
	public void TeamPromoteUserAsLeader(Profile profile, long userId, Action<Team> onSuccess)
	{
		client.TeamPromoteUser(profile.TeamId, userId, team => OnTeamChanged(profile, team, onSuccess), null);
	}

	/// <summary>
	/// The requests to join the player's team that wait for its leader.
	/// </summary>
	public void GetTeamJoinPetitions(Profile profile, Action<List<TeamJoinPetition>> onSuccess)
	{
		client.GetTeamJoinPetitions(profile.TeamId, onSuccess, null);
	}

	/// <summary>
	/// The leader takes the user who asked to join in, or turns the request down.
	/// </summary>
	public void TeamAnswerJoinPetition(Profile profile, long userId, bool accept, Action<Team> onSuccess)
	{
		client.TeamAnswerJoinPetition(profile.TeamId, userId, accept, team => OnTeamChanged(profile, team, onSuccess), null);
	}

	/// <summary>
	/// The teams whose name holds the text.
	/// </summary>
	public void SearchTeams(string name, Action<List<ShortTeam>> onSuccess)
	{
		client.SearchTeams(name, onSuccess, null);
	}

	/// <summary>
	/// The chat of the team's entries newer than since; a message that is not empty is posted
	/// first.
	/// </summary>
	public void TeamChat(long teamId, int since, string message, Action<TeamChatResponse> onSuccess, Func<Exception, bool> onFailure = null)
	{
		client.TeamChat(teamId, since, message, onSuccess, onFailure);
	}

	/// <summary>
	/// The leaderboards of the tournament events the player's team is in; none for a player in
	/// no team. A failure goes to onFailure alone.
	/// </summary>
	public void CheckTeamTournamentLeaderboard(Action<List<TeamEventLeaderboard>> onSuccess, Action onFailure)
	{
		if (!settings.Profile.IsInTeam)
		{
			onSuccess.Fire(new List<TeamEventLeaderboard>());
			return;
		}
		client.GetTeamTournamentLeaderboard(settings.Profile.TeamId, onSuccess, e =>
		{
			onFailure.Fire();
			return true;
		});
	}

	/// <summary>
	/// The logo of a team already loaded, or null.
	/// </summary>
	public TeamLogo GetTeamLogo(long teamId)
	{
		Team team;
		return cache.TryGetValue(teamId, out team) ? team.Logo : null;
	}

	/// <summary>
	/// The state of the player's team tournament day: the wins it still needs.
	/// </summary>
	public static string GetTeamEventStateMessage(Settings settings, GameEvent gameEvent)
	{
		return "labelTeamEventRestRaces".Localize(gameEvent.GetRestWinsCount(settings));
	}

	/// <summary>
	/// The team the server sent back replaces the cached one; a player who is no longer in a team
	/// keeps no chat of the old one.
	/// </summary>
	private void OnTeamChanged(Profile profile, Team team, Action<Team> onSuccess)
	{
		if (team != null)
		{
			cache[team.Id] = team;
		}
		if (profile.IsTeamFree)
		{
			profile.TeamChat.Clear();
		}
		// The map holds the team tournament for a member only: its events are loaded again.
		gameEventManager.RefreshEvents();
		onSuccess.Fire(team);
	}
}
