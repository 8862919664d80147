using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The profile's team, leaderboard standings and card visibility.
	/// </summary>
	public partial class Profile
	{
		/// <summary>
		/// In no team and applying to none.
		/// </summary>
		public bool IsTeamFree
		{
			get { return Thrift.TeamId <= 0; }
		}

		/// <summary>
		/// Applied to a team that has not taken the player in yet.
		/// </summary>
		public bool IsTeamCandidate
		{
			get { return !IsTeamFree && Thrift.TeamPosition == TeamPosition.CANDIDATE; }
		}

		/// <summary>
		/// A member or the leader of a team.
		/// </summary>
		public bool IsInTeam
		{
			get { return !IsTeamFree && !IsTeamCandidate; }
		}

		/// <summary>
		/// In a team, as its leader or as a member (not as a candidate).
		/// </summary>
		public bool HasTeam
		{
			get { return IsInTeam; }
		}

		public bool IsTeamLeader
		{
			get { return !IsTeamFree && Thrift.TeamPosition == TeamPosition.LEADER; }
		}

		public bool IsTeamMember
		{
			get { return !IsTeamFree && Thrift.TeamPosition == TeamPosition.MEMBER; }
		}

		/// <summary>
		/// The player's standing in the running short-term leaderboard event; null when none runs.
		/// </summary>
		public ShortTermLeaderboardStats ShortTermStats
		{
			get { return Thrift.ShortTermStats; }
			set { Thrift.ShortTermStats = value; }
		}

		public LeagueLeaderboardStats LeagueLeaderboardStats
		{
			get { return Thrift.LeagueLeaderboardStats; }
			set { Thrift.LeagueLeaderboardStats = value; }
		}

		/// <summary>
		/// When the player last left a team (server seconds); the join cooldown runs from it.
		/// </summary>
		public int LastTeamAction
		{
			get { return Thrift.LastTeamAction; }
			set { Thrift.LastTeamAction = value; }
		}

		/// <summary>
		/// Seconds left of the team join cooldown (TeamConfig.TeamJoinCooldownInSeconds after
		/// LastTeamAction); 0 when it has run out.
		/// </summary>
		public int CheckTeamCooldown()
		{
			var settings = DependencyInjector.Resolve<Settings>();
			TeamConfig config = settings.Config.TeamConfig;
			int end = LastTeamAction + (config != null ? config.TeamJoinCooldownInSeconds : 0);
			return System.Math.Max(0, end - settings.CurrentServerTimestamp);
		}

		/// <summary>
		/// When the team join cooldown ends (server seconds); 0 when it has run out.
		/// </summary>
		public int TeamCooldownTimestamp()
		{
			int left = CheckTeamCooldown();
			return left > 0 ? DependencyInjector.Resolve<Settings>().CurrentServerTimestamp + left : 0;
		}

		/// <summary>
		/// The requests to join the player's team waiting for its leader, which the lobby's team
		/// tile marks; kept while the game runs.
		/// </summary>
		public int LobbyTeamTileMark { get; private set; }

		public void UpdateLobbyTeamTileMark(int joinPetitionsCount)
		{
			LobbyTeamTileMark = joinPetitionsCount;
		}

		/// <summary>
		/// Races won in no team since the popup that invites the player to join one last came;
		/// kept while the game runs.
		/// </summary>
		public int RacesWinForTeamPopup { get; set; }

		/// <summary>
		/// The card is hidden from other players.
		/// </summary>
		public bool IsHidden
		{
			get { return Thrift.Hidden; }
			set { Thrift.Hidden = value; }
		}
	}
}
