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
