using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Network
{
	/// <summary>
	/// The team requests: a team, joining and leaving it, the leader's settings and members, and
	/// the team chat. Each operation's response carries the team after it and the player's changed
	/// profile, which is applied before onSuccess gets the team.
	/// </summary>
	public partial class Client
	{
		public virtual void GetTeam(long teamId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			// GetTeam changes nothing, so unlike the calls through SendTeamChange it applies no
			// profile.
			Send<TeamRequest, TeamResponse>(Operation.GET_TEAM, new TeamRequest { TeamId = teamId }, r => onSuccess.Fire(r.Team), onFailure);
		}

		public virtual void TeamJoin(long teamId, Price price, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			var request = new TeamChangeRequest { TeamId = teamId };
			// A null price leaves Price unset, so the request goes without one.
			if (price != null)
			{
				request.Price = price;
			}
			SendTeamChange(Operation.TEAM_JOIN, request, onSuccess, onFailure);
		}

		public virtual void TeamLeave(long teamId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			SendTeamChange(Operation.TEAM_LEAVE, new TeamChangeRequest { TeamId = teamId }, onSuccess, onFailure);
		}

		public virtual void TeamSaveSettings(long teamId, string description, TeamType type, TeamStyle style, TeamMemberRestriction restriction, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			// All four settings are sent on every save.
			var request = new TeamChangeRequest { TeamId = teamId, Description = description, Type = type, Style = style, MemberRestriction = restriction };
			SendTeamChange(Operation.TEAM_SAVE_SETTINGS, request, onSuccess, onFailure);
		}

		public virtual void TeamAbandonUser(long teamId, long userId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			SendTeamChange(Operation.TEAM_ABANDON_USER, new TeamChangeRequest { TeamId = teamId, UserId = userId }, onSuccess, onFailure);
		}

		public virtual void TeamPromoteUser(long teamId, long userId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			SendTeamChange(Operation.TEAM_PROMOTE_USER, new TeamChangeRequest { TeamId = teamId, UserId = userId }, onSuccess, onFailure);
		}

		/// <summary>
		/// The chat's entries newer than since; a message that is not empty is posted first.
		/// </summary>
		public virtual void TeamChat(long teamId, int since, string message, Action<TeamChatResponse> onSuccess, Func<Exception, bool> onFailure)
		{
			var request = new TeamChatRequest { TeamId = teamId, Since = since };
			// A null or empty message leaves Message unset, so the call only fetches entries.
			if (!string.IsNullOrEmpty(message))
			{
				request.Message = message;
			}
			Send(Operation.TEAM_CHAT, request, onSuccess, onFailure);
		}

		public virtual void GetTeamJoinPetitions(long teamId, Action<List<TeamJoinPetition>> onSuccess, Func<Exception, bool> onFailure)
		{
			// Only the petition list reaches onSuccess; the rest of the response is dropped.
			Send<TeamRequest, TeamJoinPetitionsResponse>(Operation.GET_TEAM_JOIN_PETITIONS, new TeamRequest { TeamId = teamId }, r => onSuccess.Fire(r.Petitions), onFailure);
		}

		public virtual void TeamAnswerJoinPetition(long teamId, long userId, bool accept, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			SendTeamChange(Operation.TEAM_ANSWER_JOIN_PETITION, new TeamChangeRequest { TeamId = teamId, UserId = userId, Accept = accept }, onSuccess, onFailure);
		}

		public virtual void SearchTeams(string name, Action<List<ShortTeam>> onSuccess, Func<Exception, bool> onFailure)
		{
			Send<TeamSearchRequest, TeamSearchResponse>(Operation.SEARCH_TEAMS, new TeamSearchRequest { Name = name }, r => onSuccess.Fire(r.Teams), onFailure);
		}

		public virtual void GetTeamTournamentLeaderboard(long teamId, Action<List<TeamEventLeaderboard>> onSuccess, Func<Exception, bool> onFailure)
		{
			Send<TeamRequest, TeamTournamentLeaderboardResponse>(Operation.GET_TEAM_TOURNAMENT_LEADERBOARD, new TeamRequest { TeamId = teamId }, r => onSuccess.Fire(r.Leaderboards), onFailure);
		}

		/// <summary>
		/// Shared by every call that changes a team. The response's profile is merged into
		/// settings_.Profile first. If UpdateProfile throws, onSuccess is not reached.
		/// </summary>
		private void SendTeamChange(Operation operation, TeamChangeRequest request, Action<Team> onSuccess, Func<Exception, bool> onFailure)
		{
			Send<TeamChangeRequest, TeamChangeResponse>(operation, request, response =>
			{
				UpdateProfile(settings_.Profile, response.Profile, null, null);
				// The team passes as received, after the profile has been updated.
				onSuccess.Fire(response.Team);
			}, onFailure);
		}
	}
}
