using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The chat of the player's team: its entries (player messages and team notices) in time order,
	/// the team they belong to, and how many came from others since the player last read them. The
	/// screens refresh it at the team config's intervals; each refresh asks only for the entries
	/// newer than the last one held, and at most the config's message limit is kept.
	/// </summary>
	public class TeamChat
	{
		private readonly Profile profile;

		private readonly SortedSet<TeamChatEntry> entries = new SortedSet<TeamChatEntry>();

		private int lastRefreshTime;

		private int lastReadTimestamp;

		public TeamChat(Profile profile)
		{
			this.profile = profile;
		}

		/// <summary>
		/// The team as TryRefreshTeam last loaded it; null before.
		/// </summary>
		public Team Team { get; private set; }

		/// <summary>
		/// The leader's user id in Team, or 0 when it is not known.
		/// </summary>
		public long TeamLeaderId
		{
			get
			{
				TeamMember leader = Team != null && Team.Members != null ? Team.Members.FirstOrDefault(m => m.TeamPosition == TeamPosition.LEADER) : null;
				return leader != null ? leader.UserId : 0;
			}
		}

		/// <summary>
		/// Entries from others newer than the ones the player has read.
		/// </summary>
		public int NewMessagesCount
		{
			get { return entries.Count(e => e.Timestamp > lastReadTimestamp && e.UserId != profile.Id); }
		}

		private static Settings Settings
		{
			get { return DependencyInjector.Resolve<Settings>(); }
		}

		private static TeamConfig TeamConfig
		{
			get { return Settings.Config.TeamConfig ?? new TeamConfig(); }
		}

		/// <summary>
		/// On the chat screen: its refresh interval has passed since the last refresh.
		/// </summary>
		public bool ShouldRefresh()
		{
			return Settings.CurrentServerTimestamp - lastRefreshTime >= TeamConfig.ChatRefreshIntervalInSeconds;
		}

		/// <summary>
		/// Elsewhere (map, team screen): the longer interval for the badge has passed.
		/// </summary>
		public bool ShouldRefreshNotOnChatScreen()
		{
			return Settings.CurrentServerTimestamp - lastRefreshTime >= TeamConfig.ChatRefreshIntervalInSecondsWhileOnMap;
		}

		/// <summary>
		/// Loads the player's team afresh; the chat of another team than the one loaded before is
		/// dropped.
		/// </summary>
		public void TryRefreshTeam(Profile profile, TeamsManager teamsManager, Action onLoaded)
		{
			teamsManager.RemoveFromCache(profile.TeamId);
			teamsManager.GetTeam(profile.TeamId, team =>
			{
				if (Team != null && (team == null || Team.Id != team.Id))
				{
					entries.Clear();
				}
				Team = team;
				onLoaded.Fire();
			});
		}

		/// <summary>
		/// Fetches the new entries; onDone learns whether any came. A failed refresh counts as
		/// nothing new, and the next one comes after the interval.
		/// </summary>
		public void TryRefreshChat(TeamsManager teamsManager, Action<bool> onDone)
		{
			Request(teamsManager, null, onDone, e =>
			{
				onDone.Fire(false);
				return true;
			});
		}

		/// <summary>
		/// Posts the message and fetches the new entries with it; a failure goes to the ErrorHandler.
		/// </summary>
		public void TrySendMessage(string message, TeamsManager teamsManager, Action<bool> onDone)
		{
			Request(teamsManager, message, onDone, null);
		}

		/// <summary>
		/// The entries, oldest first; markRead counts them all as read.
		/// </summary>
		public List<TeamChatEntry> GetMessages(bool markRead)
		{
			if (markRead && entries.Count > 0)
			{
				lastReadTimestamp = Math.Max(lastReadTimestamp, entries.Max.Timestamp);
			}
			return entries.ToList();
		}

		/// <summary>
		/// Forgets the team and its entries, as when the player leaves it.
		/// </summary>
		public void Clear()
		{
			Team = null;
			entries.Clear();
			lastReadTimestamp = 0;
		}

		private void Request(TeamsManager teamsManager, string message, Action<bool> onDone, Func<Exception, bool> onFailure)
		{
			lastRefreshTime = Settings.CurrentServerTimestamp;
			int since = entries.Count > 0 ? entries.Max.Timestamp : 0;
			teamsManager.TeamChat(profile.TeamId, since, message, response => onDone.Fire(Add(response)), onFailure);
		}

		/// <summary>
		/// Whether any entry was new; the oldest go past the message limit.
		/// </summary>
		private bool Add(TeamChatResponse response)
		{
			bool changed = false;
			if (response.Messages != null)
			{
				foreach (TeamChatMessage chatMessage in response.Messages)
				{
					changed |= entries.Add(new TeamChatEntry(chatMessage));
				}
			}
			if (response.Tickers != null)
			{
				foreach (var ticker in response.Tickers)
				{
					changed |= entries.Add(new TeamChatEntry(ticker));
				}
			}
			int limit = TeamConfig.ChatMessageLimit;
			while (limit > 0 && entries.Count > limit)
			{
				entries.Remove(entries.Min);
			}
			return changed;
		}
	}
}
