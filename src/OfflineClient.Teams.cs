using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Profile = EVTELIX.Profile;
using Thrift.Collections;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// OfflineClient's answers to the team requests. The teams and their chats live here, as the
/// server keeps them; a team asked for the first time is made up then, led by another racer, as
/// the market's other racers are (open to all under an odd id, taking requests under an even one),
/// and the first few ids stand for the teams a search finds.
/// </summary>
public partial class OfflineClient
{
	private const int SearchableTeams = 5;

	/// <summary>
	/// Points a won team tournament race makes for the team.
	/// </summary>
	private const int TeamRacePoints = 10;

	private readonly Dictionary<long, Team> teams = new Dictionary<long, Team>();

	private readonly Dictionary<long, List<TeamJoinPetition>> teamPetitions = new Dictionary<long, List<TeamJoinPetition>>();

	private readonly Dictionary<long, List<TeamChatMessage>> teamChats = new Dictionary<long, List<TeamChatMessage>>();

	public override void GetTeam(long teamId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team != null)
		{
			onSuccess(team);
		}
	}

	/// <summary>
	/// An open team takes the player in at once; a closed one counts the player's request and
	/// holds the player as its candidate. A price, when given, is paid.
	/// </summary>
	public override void TeamJoin(long teamId, Price price, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		Profile profile = settings_.Profile;
		if (price != null)
		{
			profile.Funds -= price.Amount;
			profile.PremiumFunds -= price.PremiumAmount;
		}
		profile.TeamId = teamId;
		if (team.Type == TeamType.CLOSED)
		{
			profile.TeamPosition = TeamPosition.CANDIDATE;
			Petitions(teamId).Add(new TeamJoinPetition { UserId = (int)profile.Id, Username = profile.Username, PetitionTime = settings_.CurrentServerTimestamp });
			team.JoinPetitionsCount++;
		}
		else
		{
			profile.TeamPosition = TeamPosition.MEMBER;
			team.Members.Add(new TeamMember { UserId = profile.Id, Username = profile.Username, HiddenProfile = profile.IsHidden, TeamPosition = TeamPosition.MEMBER });
		}
		OnTeamChanged(team, onSuccess);
	}

	/// <summary>
	/// A member leaves, a candidate takes the request back; the join cooldown starts. A leader who
	/// leaves hands the lead to the member with the lowest user id, as the team screen tells.
	/// </summary>
	public override void TeamLeave(long teamId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		Profile profile = settings_.Profile;
		if (profile.IsTeamCandidate)
		{
			Petitions(teamId).RemoveAll(p => p.UserId == profile.Id);
			team.JoinPetitionsCount--;
		}
		team.Members.RemoveAll(m => m.UserId == profile.Id);
		if (profile.IsTeamLeader && team.Members.Count > 0)
		{
			team.Members.OrderBy(m => m.UserId).First().TeamPosition = TeamPosition.LEADER;
		}
		profile.LastTeamAction = settings_.CurrentServerTimestamp;
		profile.TeamId = 0;
		profile.TeamPosition = TeamPosition.MEMBER;
		OnTeamChanged(team, onSuccess);
	}

	public override void TeamSaveSettings(long teamId, string description, TeamType type, TeamStyle style, TeamMemberRestriction restriction, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		team.Description = description;
		team.Type = type;
		team.Style = style;
		team.MemberRestriction = restriction;
		OnTeamChanged(team, onSuccess);
	}

	public override void TeamAbandonUser(long teamId, long userId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		team.Members.RemoveAll(m => m.UserId == userId);
		OnTeamChanged(team, onSuccess);
	}

	public override void GetTeamJoinPetitions(long teamId, Action<List<TeamJoinPetition>> onSuccess, Func<Exception, bool> onFailure)
	{
		onSuccess(Petitions(teamId));
	}

	/// <summary>
	/// The request leaves the list; an accepted user becomes a member.
	/// </summary>
	public override void TeamAnswerJoinPetition(long teamId, long userId, bool accept, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		foreach (TeamJoinPetition petition in Petitions(teamId).Where(p => p.UserId == userId).ToList())
		{
			Petitions(teamId).Remove(petition);
			team.JoinPetitionsCount--;
			if (accept)
			{
				team.Members.Add(new TeamMember { UserId = userId, Username = petition.Username, Level = petition.Level, TeamPosition = TeamPosition.MEMBER });
			}
		}
		OnTeamChanged(team, onSuccess);
	}

	/// <summary>
	/// The member becomes the leader, and the player, who led, a member.
	/// </summary>
	public override void TeamPromoteUser(long teamId, long userId, Action<Team> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		foreach (TeamMember member in team.Members)
		{
			if (member.UserId == userId)
			{
				member.TeamPosition = TeamPosition.LEADER;
			}
			else if (member.TeamPosition == TeamPosition.LEADER)
			{
				member.TeamPosition = TeamPosition.MEMBER;
			}
		}
		settings_.Profile.TeamPosition = TeamPosition.MEMBER;
		OnTeamChanged(team, onSuccess);
	}

	/// <summary>
	/// The message, when there is one, is posted under the player's name now; the answer holds the
	/// messages from since on.
	/// </summary>
	public override void TeamChat(long teamId, int since, string message, Action<TeamChatResponse> onSuccess, Func<Exception, bool> onFailure)
	{
		List<TeamChatMessage> chat;
		if (!teamChats.TryGetValue(teamId, out chat))
		{
			teamChats[teamId] = chat = new List<TeamChatMessage>();
		}
		if (!string.IsNullOrEmpty(message))
		{
			Profile profile = settings_.Profile;
			chat.Add(new TeamChatMessage { UserId = profile.Id, Username = profile.Username, HiddenProfile = profile.IsHidden, Timestamp = settings_.CurrentServerTimestamp, Message = message });
		}
		onSuccess(new TeamChatResponse { Messages = chat.Where(m => m.Timestamp >= since).ToList(), Tickers = new List<EVTELIX.Network.Thrift.Model.Ticker>() });
	}

	/// <summary>
	/// The teams known so far and the searchable ones whose name holds the text, whatever its case.
	/// </summary>
	public override void SearchTeams(string name, Action<List<ShortTeam>> onSuccess, Func<Exception, bool> onFailure)
	{
		for (long id = 1; id <= SearchableTeams; id++)
		{
			FindTeam(id, onFailure);
		}
		onSuccess(teams.Values
			.Where(t => string.IsNullOrEmpty(name) || t.Name.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
			.Select(t => new ShortTeam { Id = t.Id, Name = t.Name, Logo = t.Logo, Rating = t.Rating })
			.ToList());
	}

	/// <summary>
	/// One board for each tournament event the team is in, holding the team with the points its
	/// members collected there.
	/// </summary>
	public override void GetTeamTournamentLeaderboard(long teamId, Action<List<TeamEventLeaderboard>> onSuccess, Func<Exception, bool> onFailure)
	{
		Team team = FindTeam(teamId, onFailure);
		if (team == null)
		{
			return;
		}
		onSuccess(team.EventMembers.Select(e => new TeamEventLeaderboard
		{
			Restrictions = e.Restrictions,
			GroupId = e.GroupId,
			Teams = teams.Values
				.Select(t => new { Team = t, Event = t.EventMembers.FirstOrDefault(o => o.GroupId == e.GroupId && Equals(o.Restrictions, e.Restrictions)) })
				.Where(t => t.Event != null)
				.Select(t => new TeamEventLeaderboardEntry { Team = new ShortTeam { Id = t.Team.Id, Name = t.Team.Name, Logo = t.Team.Logo }, Points = TeamEventPoints(t.Event) })
				.OrderByDescending(t => t.Points)
				.ToList()
		}).ToList());
	}

	/// <summary>
	/// The team enters the tournament of the car's class and tier (group 1, from day one) with the
	/// player racing the car; the other teams a search finds race in the same group, each with its
	/// leader and the points the leader has made. The car gets the tournament's event, from now to
	/// the next day.
	/// </summary>
	private TeamEventRegisterResponse RegisterTeamEvent(Profile profile, PlayerCar playerCar)
	{
		Team team = FindTeam(profile.TeamId, null);
		var restrictions = new TeamEventRestrictions { CarClassTiers = new THashSet<CarClassTier> { playerCar.CarClassTier } };
		TeamEventFullInfo entered = EnterTeamEvent(team, restrictions);
		if (!entered.Members.Any(m => m.Member.UserId == profile.Id))
		{
			entered.Members.Add(new TeamEventMemberFullInfo { Member = team.Members.First(m => m.UserId == profile.Id), Points = 0 });
		}
		for (long id = 1; id <= SearchableTeams; id++)
		{
			TeamEventFullInfo other = EnterTeamEvent(FindTeam(id, null), entered.Restrictions);
			if (id != team.Id && other.Members.Count == 0)
			{
				other.Members.Add(new TeamEventMemberFullInfo { Member = FindTeam(id, null).Members[0], Points = new Random((int)id).Next(TeamRacePoints, 10 * TeamRacePoints) });
			}
		}
		List<TeamEventFullInfo> group = teams.Values.SelectMany(t => t.EventMembers).Where(e => Equals(e.Restrictions, entered.Restrictions) && e.Members.Count > 0).ToList();
		var registered = new TeamEventInfoV2 { Teams = group.Count, Users = group.Sum(e => e.Members.Count), TeamMembers = entered.Members.Count, TeamPoints = TeamEventPoints(entered) };

		int now = settings_.CurrentServerTimeInt;
		GameEvent gameEvent = playerCar.FindEventByType(EventType.TEAM_TOURNAMENT);
		if (gameEvent == null)
		{
			Event thrift = OfflineGameEventManager.CreateEvent(EventType.TEAM_TOURNAMENT, 5);
			thrift.TeamTournamentInfo = new TeamTournamentInfo { Restrictions = entered.Restrictions, CurrentDay = TeamEventStage.DAY_1, StartTime = now, NextDayStartTime = now + 24 * 3600 };
			gameEvent = new GameEvent(thrift);
			playerCar.Events.Add(gameEvent);
		}
		gameEvent.TeamEventInfo.Registered = registered;
		return new TeamEventRegisterResponse
		{
			Registered = true,
			StartTime = gameEvent.TeamEventInfo.StartTime,
			TeamEventStage = gameEvent.TeamEventCurrentDay,
			TeamEventsRegistrationInfo = new List<TeamEventRegistrationInfo>
			{
				new TeamEventRegistrationInfo
				{
					Id = gameEvent.Id, IsRegistered = true, Registered = true, Restrictions = entered.Restrictions,
					Teams = registered.Teams, Users = registered.Users, TeamMembers = registered.TeamMembers, Distance = gameEvent.CurrentDistance
				}
			}
		};
	}

	private static TeamEventFullInfo EnterTeamEvent(Team team, TeamEventRestrictions restrictions)
	{
		TeamEventFullInfo entered = team.EventMembers.FirstOrDefault(e => Equals(e.Restrictions, restrictions));
		if (entered == null)
		{
			entered = new TeamEventFullInfo { Restrictions = restrictions, TeamEventStage = TeamEventStage.DAY_1, GroupId = 1, Members = new List<TeamEventMemberFullInfo>() };
			team.EventMembers.Add(entered);
		}
		return entered;
	}

	/// <summary>
	/// A team tournament race won (a time under the opponent's) counts TeamRacePoints to the
	/// player's team, a race lost none; the car's event shows the team's points.
	/// </summary>
	private void CreditTeamEventRace(GameEvent gameEvent, int raceTime, int opponentRaceTime)
	{
		Team team;
		if (gameEvent.Type != EventType.TEAM_TOURNAMENT || !teams.TryGetValue(settings_.Profile.TeamId, out team))
		{
			return;
		}
		TeamEventFullInfo entered = team.EventMembers.FirstOrDefault(e => Equals(e.Restrictions, gameEvent.TeamEventRestrictions));
		TeamEventMemberFullInfo member = entered != null ? entered.Members.FirstOrDefault(m => m.Member.UserId == settings_.Profile.Id) : null;
		if (member == null)
		{
			return;
		}
		bool won = raceTime > 0 && (opponentRaceTime <= 0 || raceTime < opponentRaceTime);
		if (won)
		{
			member.Win++;
			member.Points += TeamRacePoints;
		}
		else
		{
			member.Loss++;
		}
		if (gameEvent.TeamEventInfo.Registered != null)
		{
			gameEvent.TeamEventInfo.Registered.TeamPoints = TeamEventPoints(entered);
		}
	}

	private static int TeamEventPoints(TeamEventFullInfo teamEvent)
	{
		return teamEvent.Members != null ? teamEvent.Members.Sum(m => m.Points) : 0;
	}

	/// <summary>
	/// The team with this id, made up when it is asked for the first time. An id no team can have
	/// fails as Client.Send fails: what onFailure leaves goes to the ErrorHandler.
	/// </summary>
	private Team FindTeam(long teamId, Func<Exception, bool> onFailure)
	{
		Team team;
		if (teams.TryGetValue(teamId, out team))
		{
			return team;
		}
		if (teamId <= 0)
		{
			var error = new ClientServerException(ResponseError.TEAM_NOT_FOUND);
			if (onFailure == null || !onFailure(error))
			{
				DependencyInjector.Resolve<ErrorHandler>().Handle(error, null);
			}
			return null;
		}
		team = new Team
		{
			Id = teamId,
			Name = "Team " + teamId,
			Description = string.Empty,
			Logo = new TeamLogo { Layers = new List<DecalLayer>() },
			Type = teamId % 2 == 0 ? TeamType.CLOSED : TeamType.OPEN,
			Style = TeamStyle.GENERAL,
			CreateTime = settings_.CurrentServerTimestamp,
			MemberRestriction = new TeamMemberRestriction(),
			Members = new List<TeamMember> { new TeamMember { UserId = -teamId, Username = "Leader " + teamId, TeamPosition = TeamPosition.LEADER } },
			EventMembers = new List<TeamEventFullInfo>(),
			Bonuses = new List<TeamBonus>()
		};
		teams[teamId] = team;
		return team;
	}

	private List<TeamJoinPetition> Petitions(long teamId)
	{
		List<TeamJoinPetition> petitions;
		if (!teamPetitions.TryGetValue(teamId, out petitions))
		{
			teamPetitions[teamId] = petitions = new List<TeamJoinPetition>();
		}
		return petitions;
	}

	private void OnTeamChanged(Team team, Action<Team> onSuccess)
	{
		Profile profile = settings_.Profile;
		profile.Version++;
		UpdateProfile(profile, profile.Thrift, null, null);
		onSuccess(team);
	}
}
