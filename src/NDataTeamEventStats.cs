/*
 * Turns a set of team-event leaderboards into bindable view state: a status string, the player's
 * team point total, up to four board slots with restrictions and an active flag, and the rows of
 * the selected board. SetStatsData picks the board that matches the running event and calls
 * FillStatsList, which resets the per-fill caches and then calls SelectStatsBoard.
 * SelectStatsBoard builds a board's rows once per fill, ranks them, sets each row's arrow by
 * comparing with the position kept in a static cache from an earlier ranking, and copies the rows
 * into StatsList. ClearStatsAfterFinal empties the caches and the shown list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EZData;
using EVTELIX.Network.Thrift.Model;

public class NDataTeamEventStats : Context
{
	/// <summary>
	/// Shared by every instance and kept across fills: for each board index, maps team id to the
	/// position that team had when the board at that index was last ranked, which the arrows
	/// compare against. Boards are matched by their order in the list, not by identity, and only
	/// ClearStatsAfterFinal empties it.
	/// </summary>
	private static readonly List<Dictionary<long, int>>	StaticStatsPositionsCache	= new List<Dictionary<long, int>>(0);

	/// <summary>
	/// Per board index for the current fill: whether positions and arrows have already been
	/// computed.
	/// </summary>
	private readonly List<bool>										statsPositionsRecalculated	= new List<bool>(0);
	/// <summary>
	/// Per board index: rows built on first selection and reused for later selections.
	/// </summary>
	private readonly List<List<NDataTeamShortInfo>>					listsCache					= new List<List<NDataTeamShortInfo>>(0);
	/// <summary>
	/// Copy of the list given to the last fill; SelectStatsBoard indexes into it.
	/// </summary>
	private readonly List<TeamEventLeaderboard>						boardsCache					= new List<TeamEventLeaderboard>(0);

	private readonly Property<bool>										privateLoadingProperty						= new Property<bool>(false);
	private readonly Property<string>									privateEventStatusStringProperty			= new Property<string>(string.Empty);
	private readonly Property<int>										privateTotalTeamPointsProperty				= new Property<int>(0);
	private readonly Collection<NDataTeamShortInfo>						privateStatsList							= new Collection<NDataTeamShortInfo>(false);
	private readonly Property<int>										privateSelectedStatsBoardProperty			= new Property<int>(0);
	private readonly Property<int>										privateSelectedStatsBoardGroupIDProperty	= new Property<int>(0);
	private readonly Property<TeamEventRestrictions>					privateStatsBoard1RestrictionsProperty		= new Property<TeamEventRestrictions>();
	private readonly Property<bool>										privateStatsBoard1ActiveProperty			= new Property<bool>(true);
	private readonly Property<TeamEventRestrictions>					privateStatsBoard2RestrictionsProperty		= new Property<TeamEventRestrictions>();
	private readonly Property<bool>										privateStatsBoard2ActiveProperty			= new Property<bool>(true);
	private readonly Property<TeamEventRestrictions>					privateStatsBoard3RestrictionsProperty		= new Property<TeamEventRestrictions>();
	private readonly Property<bool>										privateStatsBoard3ActiveProperty			= new Property<bool>(true);
	private readonly Property<TeamEventRestrictions>					privateStatsBoard4RestrictionsProperty		= new Property<TeamEventRestrictions>();
	private readonly Property<bool>										privateStatsBoard4ActiveProperty			= new Property<bool>(true);

	public NDataTeamEventStats()
	{
	}

	public void SetStatsData(GameEvent gameEvent, List<TeamEventLeaderboard> boardsList, EVTELIX.Settings settings)
	{
		if (gameEvent != null)
		{
			// Localized text with %time replaced by the time left, in HM format, until the event's
			// next day starts, measured from the current server timestamp.
			string eventStatusString = "labelTeamEventInProgress".Localize();
			eventStatusString = eventStatusString.Replace("%time", DateUtils.GetTimeLeft(gameEvent.TeamEventInfo.NextDayStartTime, settings.CurrentServerTimestamp, DateUtils.TimeFormat.HM));
			EventStatusString = eventStatusString;
			
			// Selects the board whose restrictions equal the running event's; if several match the
			// last wins, and if none match the earlier selection is kept.
			for (int i = 0; i < boardsList.Count; ++i)
			{
				if (gameEvent.TeamEventRestrictions.Equals(boardsList[i].Restrictions))
				{
					SelectedStatsBoard = i;
				}
			}
		}
		else
		{
			EventStatusString = "labelTeamEventOver".Localize();
		}

		// Runs in both branches, so an ended event still fills its boards and total.
		FillStatsList(boardsList, settings.Profile.TeamId);
	}

	private void FillStatsList(List<TeamEventLeaderboard> boardsList, long teamId)
	{
		// The static cache only grows, so positions kept for boards past the current count survive
		// a fill with fewer boards.
		while (StaticStatsPositionsCache.Count < boardsList.Count)
		{
			StaticStatsPositionsCache.Add(new Dictionary<long, int>(0));
		}

		// The per-fill caches are cleared and resized to the new board count, so each board is
		// rebuilt and re-ranked on its next selection.
		statsPositionsRecalculated.Clear();
		while (statsPositionsRecalculated.Count < boardsList.Count)
		{
			statsPositionsRecalculated.Add(false);
		}

		listsCache.Clear();
		while (listsCache.Count < boardsList.Count)
		{
			listsCache.Add(new List<NDataTeamShortInfo>(0));
		}

		boardsCache.Clear();
		boardsCache.AddRange(boardsList);

		// Sums the points of every entry whose team id matches the player's team across all
		// boards, e.g. 120 on one board and 80 on another give 200.
		TotalTeamPoints = 0;
		foreach (TeamEventLeaderboard board in boardsList)
		{
			foreach (TeamEventLeaderboardEntry entry in board.Teams)
			{
				if (entry.Team.Id.Equals(teamId))
				{
					TotalTeamPoints += entry.Points;
				}
			}
		}

		// Only the first four boards get a slot; a slot is active only when its board has at least
		// one team, and a missing board gets null restrictions and false.
		StatsBoard1Restrictions	= boardsList.Count > 0 ? boardsList[0].Restrictions : null;
		StatsBoard1Active		= boardsList.Count > 0 && boardsList[0].Teams.Count > 0;
		StatsBoard2Restrictions	= boardsList.Count > 1 ? boardsList[1].Restrictions : null;
		StatsBoard2Active		= boardsList.Count > 1 && boardsList[1].Teams.Count > 0;
		StatsBoard3Restrictions	= boardsList.Count > 2 ? boardsList[2].Restrictions : null;
		StatsBoard3Active		= boardsList.Count > 2 && boardsList[2].Teams.Count > 0;
		StatsBoard4Restrictions	= boardsList.Count > 3 ? boardsList[3].Restrictions : null;
		StatsBoard4Active		= boardsList.Count > 3 && boardsList[3].Teams.Count > 0;

		// Keeps the current selection, possibly just set by SetStatsData, and rebuilds the shown
		// rows for the new data.
		SelectStatsBoard(SelectedStatsBoard);
	}

	public void SelectStatsBoard(int index)
	{
		// Clamps into the board range, e.g. index 7 with three boards becomes 2.
		SelectedStatsBoard = Mathf.Clamp(index, 0, boardsCache.Count - 1);

		bool[] isActive = new bool[]{StatsBoard1Active, StatsBoard2Active, StatsBoard3Active, StatsBoard4Active};
		int attempts = 0;
		// If the chosen slot is inactive, random indexes from 0 to Count-1 are tried; after 101
		// tries the loop stops and keeps the last index even if it is still inactive.
		while (isActive[SelectedStatsBoard] == false)
		{
			SelectedStatsBoard = UnityEngine.Random.Range(0, boardsCache.Count);
			++attempts;
			if (attempts > 100)
			{
				break;
			}
		}

		SelectedStatsBoardGroupID = boardsCache[SelectedStatsBoard].GroupId;

		List<TeamEventLeaderboardEntry> leaderboardEntries = boardsCache[SelectedStatsBoard].Teams;
		// Rows are built once per fill and only if the board has teams; they keep the server's
		// order, which the ranking below takes as position.
		if (listsCache[SelectedStatsBoard].Count == 0 && leaderboardEntries.Count > 0)
		{
			foreach (TeamEventLeaderboardEntry entry in leaderboardEntries)
			{
				NDataTeamShortInfo item = new NDataTeamShortInfo(entry.Team, entry.Points);
				item.TeamPositionChangeIcon = "";
				listsCache[SelectedStatsBoard].Add(item);
			}
		}

		// Ranking runs once per board per fill; without this flag a second selection would compare
		// against the positions just stored and clear every arrow.
		if (statsPositionsRecalculated[SelectedStatsBoard] == false)
		{
			int position = 1;
			foreach (NDataTeamShortInfo item in listsCache[SelectedStatsBoard])
			{
				item.TeamPositionChangeIcon = "";

				if (StaticStatsPositionsCache[SelectedStatsBoard].ContainsKey(item.Id))
				{
					int prevPosition = StaticStatsPositionsCache[SelectedStatsBoard][item.Id];
					// A smaller number is a better place: previously 3 and now 1 gives the up
					// arrow, previously 1 and now 3 the down arrow, and an equal place no arrow. A
					// team not seen before is stored with no arrow.
					if (position < prevPosition)
					{
						item.TeamPositionChangeIcon = "Icon-Arrow-Up";
					}
					else if (position > prevPosition)
					{
						item.TeamPositionChangeIcon = "Icon-Arrow-Down";
					}

					StaticStatsPositionsCache[SelectedStatsBoard][item.Id] = position;
				}
				else
				{
					StaticStatsPositionsCache[SelectedStatsBoard].Add(item.Id, position);
				}

				item.Position = position;
				++position;
			}

			statsPositionsRecalculated[SelectedStatsBoard] = true;
		}

		// The shown list is replaced wholesale with the cached rows, then one refresh is raised
		// for the whole collection.
		StatsList.Clear();
		foreach (NDataTeamShortInfo statItem in listsCache[SelectedStatsBoard])
		{
			StatsList.Add(statItem);
		}

		StatsList.InvokeOnCollectionRefresh();
	}

	public void ClearStatsAfterFinal()
	{
		// With the static cache empty, the next ranking has no earlier positions, so no row gets
		// an arrow.
		StaticStatsPositionsCache.Clear();

		boardsCache.Clear();
		listsCache.Clear();

		SelectedStatsBoard = 0;
		SelectedStatsBoardGroupID = 0;
		StatsList.Clear();
		StatsList.InvokeOnCollectionRefresh();

		StatsBoard1Restrictions = null;
		StatsBoard2Restrictions = null;
		StatsBoard3Restrictions = null;
		StatsBoard4Restrictions = null;
	}

	public Property<bool>														LoadingProperty							{ get { return privateLoadingProperty; } }
	public bool																	Loading
	{
		get
		{
			return LoadingProperty.GetValue();
		}
		set
		{
			LoadingProperty.SetValue(value);
		}
	}

	public Property<string>														EventStatusStringProperty				{ get { return privateEventStatusStringProperty; } }
	public string																EventStatusString
	{
		get
		{
			return EventStatusStringProperty.GetValue();
		}
		set
		{
			EventStatusStringProperty.SetValue(value);
		}
	}

	public Property<int>														TotalTeamPointsProperty					{ get { return privateTotalTeamPointsProperty; } }
	public int																	TotalTeamPoints
	{
		get
		{
			return TotalTeamPointsProperty.GetValue();
		}
		set
		{
			TotalTeamPointsProperty.SetValue(value);
		}
	}

	public Collection<NDataTeamShortInfo>										StatsList								{ get { return privateStatsList; } }

	public Property<int>														SelectedStatsBoardProperty				{ get { return privateSelectedStatsBoardProperty; } }
	public int																	SelectedStatsBoard
	{
		get
		{
			return SelectedStatsBoardProperty.GetValue();
		}
		set
		{
			SelectedStatsBoardProperty.SetValue(value);
		}
	}

	public Property<int>														SelectedStatsBoardGroupIDProperty		{ get { return privateSelectedStatsBoardGroupIDProperty; } }
	public int																	SelectedStatsBoardGroupID
	{
		get
		{
			return SelectedStatsBoardGroupIDProperty.GetValue();
		}
		set
		{
			SelectedStatsBoardGroupIDProperty.SetValue(value);
		}
	}

	public Property<TeamEventRestrictions>										StatsBoard1RestrictionsProperty			{ get { return privateStatsBoard1RestrictionsProperty; } }
	public TeamEventRestrictions												StatsBoard1Restrictions
	{
		get
		{
			return StatsBoard1RestrictionsProperty.GetValue();
		}
		set
		{
			StatsBoard1RestrictionsProperty.SetValue(value);
		}
	}

	public Property<bool>														StatsBoard1ActiveProperty				{ get { return privateStatsBoard1ActiveProperty; } }
	public bool																	StatsBoard1Active
	{
		get
		{
			return StatsBoard1ActiveProperty.GetValue();
		}
		set
		{
			StatsBoard1ActiveProperty.SetValue(value);
		}
	}

	public Property<TeamEventRestrictions> 										StatsBoard2RestrictionsProperty			{ get { return privateStatsBoard2RestrictionsProperty; } }
	public TeamEventRestrictions												StatsBoard2Restrictions
	{
		get
		{
			return StatsBoard2RestrictionsProperty.GetValue();
		}
		set
		{
			StatsBoard2RestrictionsProperty.SetValue(value);
		}
	}

	public Property<bool>														StatsBoard2ActiveProperty				{ get { return privateStatsBoard2ActiveProperty; } }
	public bool																	StatsBoard2Active
	{
		get
		{
			return StatsBoard2ActiveProperty.GetValue();
		}
		set
		{
			StatsBoard2ActiveProperty.SetValue(value);
		}
	}

	public Property<TeamEventRestrictions>										StatsBoard3RestrictionsProperty			{ get { return privateStatsBoard3RestrictionsProperty; } }
	public TeamEventRestrictions												StatsBoard3Restrictions
	{
		get
		{
			return StatsBoard3RestrictionsProperty.GetValue();
		}
		set
		{
			StatsBoard3RestrictionsProperty.SetValue(value);
		}
	}

	public Property<bool>														StatsBoard3ActiveProperty				{ get { return privateStatsBoard3ActiveProperty; } }
	public bool																	StatsBoard3Active
	{
		get
		{
			return StatsBoard3ActiveProperty.GetValue();
		}
		set
		{
			StatsBoard3ActiveProperty.SetValue(value);
		}
	}

	public Property<TeamEventRestrictions>										StatsBoard4RestrictionsProperty			{ get { return privateStatsBoard4RestrictionsProperty; } }
	public TeamEventRestrictions												StatsBoard4Restrictions
	{
		get
		{
			return StatsBoard4RestrictionsProperty.GetValue();
		}
		set
		{
			StatsBoard4RestrictionsProperty.SetValue(value);
		}
	}

	public Property<bool>														StatsBoard4ActiveProperty				{ get { return privateStatsBoard4ActiveProperty; } }
	public bool																	StatsBoard4Active
	{
		get
		{
			return StatsBoard4ActiveProperty.GetValue();
		}
		set
		{
			StatsBoard4ActiveProperty.SetValue(value);
		}
	}
}
