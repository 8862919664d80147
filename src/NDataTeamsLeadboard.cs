/*
 * Backs a teams leaderboard screen with a list of team entries, an optional entry for the player's
 * own team, a searching flag and a filters context. UpdateTeams rebuilds the list from server
 * entries, clears Searching, then raises one collection refresh so bound views redraw.
 * UpdatePlayerTeam shows or hides the player's team entry depending on whether the entry and its
 * Team are present. The filters object is fetched from the root context when the leaderboard is
 * constructed.
 */
using System.Collections.Generic;
using EZData;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class NDataTeamsLeadboard : Context
{
	public NDataTeamsLeadboard()
	{
		// Filters is taken from N2ORootContext rather than created here.
		Filters = N2ORootContext.GetContext<NDataTeamsLeadboardFilters>();
	}

	public void Clear()
	{
		TeamsList.Clear();
	}

	public void UpdateTeams(List<TeamLeaderboardEntry> teams)
	{
		// The list is emptied first so it holds only the new entries; a null list leaves it empty.
		TeamsList.Clear();
		Searching = false;
		if (teams != null)
		{
			foreach (TeamLeaderboardEntry team in teams)
			{
				// The constructor takes only the team, so the leaderboard position is copied onto
				// the new entry separately.
				NDataTeamShortInfo newTeam = new NDataTeamShortInfo(team.Team, 0);
				newTeam.Position = team.Position;
				TeamsList.Add(newTeam);
			}
		}
		// The refresh is raised even when teams was null, so bound views still show the emptied
		// list.
		TeamsList.InvokeOnCollectionRefresh();

	}
	public void UpdatePlayerTeam(TeamLeaderboardEntry playerTeam)
	{
		// Both the entry and its Team must be non-null; otherwise PlayerTeam is cleared to null
		// along with the flag.
		IsPlayerTeamEnable = playerTeam != null && playerTeam.Team != null;

		if (IsPlayerTeamEnable)
		{
			PlayerTeam = new NDataTeamShortInfo(playerTeam.Team, 0);
			PlayerTeam.Position = playerTeam.Position;
		}
		else
		{
			PlayerTeam = null;
		}
	}

	#region Team

	private readonly Collection<NDataTeamShortInfo> privateTeamsList = new Collection<NDataTeamShortInfo>(false);
	public Collection<NDataTeamShortInfo> TeamsList
	{
		get
		{
			return privateTeamsList;
		}
	}

	private readonly VariableContext<NDataTeamShortInfo> _privatePlayerTeamProperty = new VariableContext<NDataTeamShortInfo>(null);
	public VariableContext<NDataTeamShortInfo> PlayerTeamProperty
	{
		get
		{
			return _privatePlayerTeamProperty;
		}
	}
	public NDataTeamShortInfo PlayerTeam
	{
		get
		{
			return PlayerTeamProperty.Value;
		}
		set
		{
			PlayerTeamProperty.Value = value;
		}
	}
	private readonly Property<bool> _privateIsPlayerTeamEnableProperty = new Property<bool>();
	public Property<bool> IsPlayerTeamEnableProperty
	{
		get
		{
			return _privateIsPlayerTeamEnableProperty;
		}
	}
	public bool IsPlayerTeamEnable
	{
		get
		{
			return IsPlayerTeamEnableProperty.GetValue();
		}
		set
		{
			 IsPlayerTeamEnableProperty.SetValue(value);
		}
	}

	private readonly VariableContext<NDataTeamsLeadboardFilters> _privateFiltersProperty = new VariableContext<NDataTeamsLeadboardFilters>(null);
	public VariableContext<NDataTeamsLeadboardFilters> FiltersProperty
	{
		get
		{
			return _privateFiltersProperty;
		}
	}
	public NDataTeamsLeadboardFilters Filters
	{
		get
		{
			return FiltersProperty.Value;
		}
		set
		{
			FiltersProperty.Value = value;
		}
	}

    /// <summary>
    /// Within this class Searching is only ever set to false, by UpdateTeams once results arrive.
    /// </summary>
    private readonly Property<bool> _privateSearchingProperty = new Property<bool>(false);
    public Property<bool> SearchingProperty
    {
        get
        {
            return _privateSearchingProperty;
        }
    }
    public bool Searching
    {
        get
        {
            return SearchingProperty.GetValue();
        }
        set
        {
            SearchingProperty.SetValue(value);
        }
    }
    #endregion
}
