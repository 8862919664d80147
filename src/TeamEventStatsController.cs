/*
 * Shows the team tournament standings: a header with the group, the event status and the player's
 * team's total points, a row of tabs with one per leaderboard, and the ranked team list of the
 * selected leaderboard. Data either comes through Init before OnStart or is requested from
 * teamsManager while a loading view is shown; a failed request closes the screen. Every refresh
 * moves the current leaderboards into prevTeamEventStats. Each row then compares a team's index in
 * the previous and current list of the selected leaderboard to get its up or down trend. Pressing
 * a tab changes the selected index and redraws only the list.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Zenject;

public class TeamEventStatsController : NguiScreenController
{
    [SerializeField]
    private GameObject loadingRoot;

    [SerializeField]
    private GameObject headerRoot;
    [SerializeField]
    private UILabel headerTeamGroupLabel;
    [SerializeField]
    private UILabel headerTeamEventStatusLabel;
    [SerializeField]
    private UILabel headerTotalTeamPointsLabel;
    [SerializeField]
    private NguiLayouts.NguiLayoutFillHorizontal headerTotalTeamPointsLayout;

    [SerializeField]
    private GameObject[] teamEventLeaderboardTabsRoots;
    [SerializeField]
    private TeamEventStatsTabApplier[] teamEventLeaderboardTabsAppliers;
    [SerializeField]
    private NguiLayouts.NguiLayoutFillHorizontal teamEventLeaderboardTabsLayout;

    [SerializeField]
    private GameObject teamEventLeaderboardRoot;
    [SerializeField]
    private UniversalList teamEventLeaderboardList;

    [Inject]
    private TeamsManager teamsManager;

    /// <summary>
    /// Leaderboards from the refresh before the last one, kept only so each row can be given a
    /// position trend.
    /// </summary>
    private List<TeamEventLeaderboard> prevTeamEventStats;
    private List<TeamEventLeaderboard> currTeamEventStats;
    /// <summary>
    /// Index shared by the tabs, the group label and the list; refresh code checks it against
    /// currTeamEventStats.Count before use.
    /// </summary>
    private int selectedTeamEventLeaderboardIndex;

    //- public -------------------------------------------------------------------------

    public void Init(List<TeamEventLeaderboard> teamEventStats)
    {
        prevTeamEventStats = teamEventStats;
        currTeamEventStats = teamEventStats;
    }

    public void OnTabTeamEventLeaderboardPressed(GameObject tabRoot)
    {
        for (int tabIndex = 0; tabIndex < teamEventLeaderboardTabsRoots.Length; tabIndex++)
        {
            // Tabs are matched to the pressed root by their position in the array; if no root
            // matches, the selection is left unchanged.
            if (teamEventLeaderboardTabsRoots[tabIndex].Equals(tabRoot))
            {
                SelectTeamEventLeaderboard(tabIndex);
                break;
            }
        }
    }

    public override void OnBackPressed()
    {
        CloseScreen();
    }

    //- protected ----------------------------------------------------------------------

    protected override void OnAwake()
    {
        // Starts on the first leaderboard; RefreshTeamEventStats may move it to the first
        // non-empty one or to the running event's one.
        selectedTeamEventLeaderboardIndex = 0;

        // List rows report clicks here; the handler relies on each row's CustomData being set at
        // AddElement below.
        teamEventLeaderboardList.OnItemClick += OnTeamEventLeaderboardListItemClicked;
    }

    protected override void OnStart()
    {
        if (currTeamEventStats == null)
        {
            // With no data from Init, an empty list is stored first, so the first loaded refresh
            // shifts it into prevTeamEventStats and every trend starts at 0.
            currTeamEventStats = new List<TeamEventLeaderboard>();
            LoadTeamEventStats();
        }
        else
        {
            // Init stored the same list as both previous and current, so after this refresh both
            // still hold it and every trend is 0.
            RefreshTeamEventStats(currTeamEventStats);
        }
    }

    //- private ------------------------------------------------------------------------

    private void OnTeamEventLeaderboardListItemClicked(UListItem teamEventLeaderboardListItem)
    {
        // CustomData is the TeamEventLeaderboardEntry passed to AddElement in
        // RefreshViewTeamEventLeaderboard, which is why this cast holds.
        var clickedTeam = ((TeamEventLeaderboardEntry)teamEventLeaderboardListItem.CustomData).Team;

        var teamInfoController = uiManager.Open<TeamInfoController>();
        teamInfoController.Init(clickedTeam.Id);
    }

    private void LoadTeamEventStats()
    {
        SetLoading(true);

        // The loading view stays up until one of the two callbacks runs; on failure the screen
        // closes.
        teamsManager.CheckTeamTournamentLeaderboard(OnLoadTeamEventStatsSuccess, OnLoadTeamEventStatsFailure);
    }

    private void OnLoadTeamEventStatsSuccess(List<TeamEventLeaderboard> teamEventStats)
    {
        SetLoading(false);
        RefreshTeamEventStats(teamEventStats);
    }

    private void OnLoadTeamEventStatsFailure()
    {
        CloseScreen();
    }

    private void RefreshTeamEventStats(List<TeamEventLeaderboard> teamEventStats)
    {
        // The old current list becomes the previous one before the new list replaces it, which is
        // what later trend comparisons rely on.
        prevTeamEventStats = currTeamEventStats;
        currTeamEventStats = teamEventStats;

        if (selectedTeamEventLeaderboardIndex >= 0)
        {
            // If the selection is out of range or its leaderboard has no teams, the first
            // non-empty leaderboard is chosen instead, for example index 2 with two leaderboards
            // holding 0 and 5 teams becomes 1; if all are empty it stays 0.
            if (selectedTeamEventLeaderboardIndex >= currTeamEventStats.Count ||
                currTeamEventStats[selectedTeamEventLeaderboardIndex].Teams.Count <= 0)
            {
                selectedTeamEventLeaderboardIndex = 0;
                for (int teamEventLeaderboardIndex = 0; teamEventLeaderboardIndex < currTeamEventStats.Count; teamEventLeaderboardIndex++)
                {
                    if (currTeamEventStats[teamEventLeaderboardIndex].Teams.Count > 0)
                    {
                        selectedTeamEventLeaderboardIndex = teamEventLeaderboardIndex;
                        break;
                    }
                }
            }
        }

        // Null when the current car has no TEAM_TOURNAMENT event, which the view treats as the
        // event being over.
        var gameEvent = settings.Profile.PlayerCars.CurrentCar
            .FindEventByType(EVTELIX.Network.Thrift.Model.EventType.TEAM_TOURNAMENT);

        RefreshViewTeamEventStats(gameEvent);
    }

    private void SetLoading(bool isLoading)
    {
        loadingRoot.SetActive(isLoading);

        headerRoot.SetActive(!isLoading);
        teamEventLeaderboardRoot.SetActive(!isLoading);
    }

    private void SelectTeamEventLeaderboard(int selectedIndex)
    {
        // The index is clamped to the applier count, e.g. 7 with 5 appliers becomes 4; the old tab
        // is deselected using the previous index before it is replaced.
        selectedIndex = Mathf.Clamp(selectedIndex, 0, teamEventLeaderboardTabsAppliers.Length-1);
        teamEventLeaderboardTabsAppliers[selectedTeamEventLeaderboardIndex].Selected = false;
        selectedTeamEventLeaderboardIndex = selectedIndex;
        teamEventLeaderboardTabsAppliers[selectedTeamEventLeaderboardIndex].Selected = true;

        RefreshViewTeamEventLeaderboard();
    }

    private void RefreshViewTeamEventStats(GameEvent gameEvent)
    {
        if (gameEvent == null)
        {
            // With no running event the selection chosen by the fallback above is kept.
            headerTeamEventStatusLabel.text = "labelTeamEventOver".Localize();
        }
        else
        {
            // The %time placeholder gets the time left until NextDayStartTime, measured from the
            // server timestamp and written as days, hours, minutes and seconds.
            var dHmsLocalized = "labelTeamEventInProgress"
                .Localize()
                .Replace("%time", DateUtils.GetTimeLeft(
                    gameEvent.TeamEventInfo.NextDayStartTime,
                    settings.CurrentServerTimestamp,
                    DateUtils.TimeFormat.DHMS));
            headerTeamEventStatusLabel.text = dHmsLocalized;

            // While the event runs, the leaderboard whose Restrictions equal the event's is
            // selected, which overrides the empty-leaderboard fallback.
            for (int teamEventLeaderboardIndex = 0; teamEventLeaderboardIndex < currTeamEventStats.Count; teamEventLeaderboardIndex++)
            {
                TeamEventLeaderboard currLeaderboard = currTeamEventStats[teamEventLeaderboardIndex];
                if (gameEvent.TeamEventRestrictions.Equals(currLeaderboard.Restrictions))
                {
                    selectedTeamEventLeaderboardIndex = teamEventLeaderboardIndex;
                    break;
                }
            }
        }

        // An out-of-range selection, such as with no leaderboards at all, leaves the group label
        // empty.
        headerTeamGroupLabel.text = selectedTeamEventLeaderboardIndex >= 0 && selectedTeamEventLeaderboardIndex < currTeamEventStats.Count
            ? "labelTeamGroup".Localize(currTeamEventStats[selectedTeamEventLeaderboardIndex].GroupId.ToString())
            : string.Empty;

        // Points are summed over every leaderboard, not only the selected one, e.g. 120 in one and
        // 80 in another show 200.
        var totalTeamPoints = 0;
        long userTeamId = settings.Profile.TeamId;
        for (int teamEventLeaderboardIndex = 0; teamEventLeaderboardIndex < currTeamEventStats.Count; teamEventLeaderboardIndex++)
        {
            var teamEventLeaderboard = currTeamEventStats[teamEventLeaderboardIndex];
            for (int teamEventLeaderboardEntryIndex = 0; teamEventLeaderboardEntryIndex < teamEventLeaderboard.Teams.Count; teamEventLeaderboardEntryIndex++)
            {
                if (teamEventLeaderboard.Teams[teamEventLeaderboardEntryIndex].Team.Id == userTeamId)
                {
                    totalTeamPoints += teamEventLeaderboard.Teams[teamEventLeaderboardEntryIndex].Points;
                }
            }
        }

        headerTotalTeamPointsLabel.text = totalTeamPoints.ToString();
        // Re-runs the layout now that the label text has changed.
        headerTotalTeamPointsLayout.ForceExecute();

        for (int teamEventLeaderboardTabsRootsIndex = 0; teamEventLeaderboardTabsRootsIndex < teamEventLeaderboardTabsRoots.Length; teamEventLeaderboardTabsRootsIndex++)
        {
            var teamEventLeaderboardTabsRoot = teamEventLeaderboardTabsRoots[teamEventLeaderboardTabsRootsIndex];
            // A tab is shown only when a leaderboard exists at its index and has at least one
            // team; hidden tabs keep whatever applier state they had.
            teamEventLeaderboardTabsRoot.SetActive(
                teamEventLeaderboardTabsRootsIndex < currTeamEventStats.Count &&
                currTeamEventStats[teamEventLeaderboardTabsRootsIndex].Teams.Count > 0);

            if (teamEventLeaderboardTabsRoot.activeSelf)
            {
                // Apply clears the tab's selection, so Selected has to be set after it, as the
                // next line does.
                teamEventLeaderboardTabsAppliers[teamEventLeaderboardTabsRootsIndex].Apply(currTeamEventStats[teamEventLeaderboardTabsRootsIndex].Restrictions, settings);
                teamEventLeaderboardTabsAppliers[teamEventLeaderboardTabsRootsIndex].Selected = selectedTeamEventLeaderboardIndex == teamEventLeaderboardTabsRootsIndex;
            }
        }

        // Re-runs the tab layout after tabs were shown or hidden.
        teamEventLeaderboardTabsLayout.ForceExecute();

        RefreshViewTeamEventLeaderboard();
    }

    private void RefreshViewTeamEventLeaderboard()
    {
        // A missing leaderboard at the selected index is treated as an empty list, so no rows are
        // added and no index error occurs.
        var prevLeaderboard = selectedTeamEventLeaderboardIndex < prevTeamEventStats.Count
            ? prevTeamEventStats[selectedTeamEventLeaderboardIndex].Teams
            : new List<TeamEventLeaderboardEntry>();
        var currLeaderboard = selectedTeamEventLeaderboardIndex < currTeamEventStats.Count
            ? currTeamEventStats[selectedTeamEventLeaderboardIndex].Teams
            : new List<TeamEventLeaderboardEntry>();
        teamEventLeaderboardList.Clear();

        for (int currLeaderboardItemIndex = 0; currLeaderboardItemIndex < currLeaderboard.Count; currLeaderboardItemIndex++)
        {
            var currLeaderboardItem = currLeaderboard[currLeaderboardItemIndex];
            // The trend is the old index minus the new one: a team that was 5th (index 4) and is
            // now 2nd (index 1) gets +3; a team missing from the previous list gets 0.
            var prevLeaderboardItemIndex = prevLeaderboard.FindIndex(item => item.Team.Id == currLeaderboardItem.Team.Id);
            var trend = prevLeaderboardItemIndex >= 0
                ? prevLeaderboardItemIndex - currLeaderboardItemIndex
                : 0;

            var teamEventLeaderboardListItem = teamEventLeaderboardList.AddElement(false, currLeaderboardItem);

            var teamEventLeaderboardItemComponent = teamEventLeaderboardListItem.ItemBehaviour.GetComponent<TeamEventStatsItemSubcontroller>();
            // Positions shown to the player are 1-based.
            teamEventLeaderboardItemComponent.Init(currLeaderboardItem, settings, currLeaderboardItemIndex+1, trend);
        }

        teamEventLeaderboardList.ForceAlign();
    }
}
