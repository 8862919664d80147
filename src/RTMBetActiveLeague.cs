/*
 * Shows an active league in two parts: a briefing panel with name, entry fee, score and a
 * league-end notification, and a scrollable leaderboard where each group row is followed by its
 * player rows. FillBriefingData and FillLeaderboard override the base league state, which supplies
 * league, eventModel, settings, leagueData and isTeamLeague. While rows are spawned, the row that
 * matches the local player or team is kept in currentPlayer. The list is then snapped to center
 * that row, or to its minimum bound when no row matched. The shouldSnap flag keeps that snap
 * pending until the next OnEnable, which performs it once and clears the flag.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class RTMBetActiveLeague : RTMBetLeagueState
{
    [Inject]
    private NotificationManager notificationManager;

    [SerializeField]
    private UnityEngine.UI.ScrollRect scroll;

    [SerializeField]
    private RectTransform groupElem;

    [SerializeField]
    private RectTransform playerElem;

    [SerializeField]
    private SnapList snapList;

    /// <summary>
    /// Passed into every group row in AddGroupElement, so it must be set before FillLeaderboard for
    /// the rows to receive it.
    /// </summary>
    private Action<RealtimeLeaguePlace> showPrizeCallback;
    /// <summary>
    /// Last spawned player row whose id matched the local player or team; it is not cleared when
    /// the leaderboard is rebuilt.
    /// </summary>
    private RectTransform currentPlayer;
    /// <summary>
    /// Set true after each fill; OnEnable snaps and then clears it, so re-enabling without a new
    /// fill only realigns the list.
    /// </summary>
    private bool shouldSnap;

    private List<RTMBetLeaderboardElement> groupsElems = new List<RTMBetLeaderboardElement>();

    private void OnEnable()
    {
        // Performs the snap left pending by the last fill, then clears the flag so later enables
        // only realign.
        SnapToPlayer();
        shouldSnap = false;
    }

    public void SetShowPrizeCallback(Action<RealtimeLeaguePlace> callback)
    {
        showPrizeCallback = callback;
    }

    public override void FillBriefingData()
    {
        leagueData.leagueInfoGO.SetActive(true);
        leagueData.noLeagueInfoGO.SetActive(false);
        leagueData.completedLeagueTimerGO.SetActive(false);
        leagueData.activeLeagueTimer.gameObject.SetActive(true);

        leagueName = league.LocalizedName.ParseServerLocalization();
        leagueData.leagueNameLbl.text = leagueName;

        // Joins the localized start label and the bet entry fee in cash with the shown format,
        // e.g. a fee of 250 ends the text with " ~250".
        leagueData.mainBtnText.text = "{0} ~{1}".F("buttonLabelStart".Localize(), eventModel.BetEntryFee.Cash.ToString());

        // A set place means the player qualified; it decides which tip shows, whether the cup
        // button works and whether the end notification is scheduled.
        bool hasPlace = league.__isset.place;
        leagueData.raceTextTipGO.SetActive(!hasPlace);
        leagueData.pointsFingerTipGO.SetActive(hasPlace);

        // Falls back to a not-qualified label when the server did not set a score.
        leagueData.playerScore.text = league.__isset.score ? league.Score.ToString() : "labelNotQualified".Localize();
        // Time left uses the same units as the server timestamps, e.g. Ends 1000 and current 400
        // give 600, which is passed as the notification delay.
        int remaining = league.ActiveInterval.Ends - settings.CurrentServerTimestamp;
        if (hasPlace)
        {
            notificationManager.SendNotification(NotificationId.RTMBetLeagueEnded, "labelLeaguePushNotes".Localize(), remaining);
        }

        leagueData.cupBtn.enabled = hasPlace;
    }

    public override void ClearView()
    {
        scroll.content.DestroyChildren();
    }

    protected override void FillLeaderboard()
    {
        int leagueSize = league.Places.Count;
        groupsElems.Clear();
        scroll.content.DestroyChildren();

        // Places are walked from the last index down to 0, so with three places the order is 2, 1,
        // 0, and each group header is directly followed by its own player rows.
        for (int i = leagueSize - 1; i >= 0; --i)
        {
            var group = league.Places[i];
            // Marks the header of the group holding the local player, whose index equals
            // league.Place.
            var groupPlayer = league.__isset.place && league.Place == i;
            AddGroupElement(group, groupPlayer);
            if (group.__isset.qualifiedPlayers)
            {
                FillPlayersInGroup(group.QualifiedPlayers);
            }
            else if (league.__isset.place && i == league.Place)
            {
                var player = new RealtimeLeagueQualifiedMember
                {
                    Name = isTeamLeague ? settings.Profile.Session.TeamName : settings.Profile.Username,
                    Score = league.Score,
                    Id = isTeamLeague ? settings.Profile.TeamId : settings.Profile.Id
                };
                AddPlayerElem(player);
            }
        }

        // The flag is set before snapping, so the snap stays pending for OnEnable if the object is
        // inactive now.
        shouldSnap = true;
        SnapToPlayer();
    }

    private void SnapToPlayer()
    {
        // The list is always realigned; the snap itself only runs while one is pending.
        snapList.Align(false);
        if (shouldSnap)
        {
            if (currentPlayer != null)
            {
                snapList.SnapCenter(currentPlayer, SnapList.SelectType.SnapImmediate);
            }
            else
            {
                snapList.SnapToMinBound(0, SnapList.SelectType.SnapImmediate);
            }

        }
    }

    private void FillPlayersInGroup(List<RealtimeLeagueQualifiedMember> players)
    {
        foreach (var player in players)
        {
            AddPlayerElem(player);
        }
    }

    private void AddGroupElement(RealtimeLeaguePlace group, bool playerGroup)
    {
        var elem = SpawnPrefab(groupElem);
        var groupComponent = elem.GetComponent<RTMBetLeaderboardElement>();
        groupComponent.Init(group, playerGroup, showPrizeCallback);
        groupsElems.Add(groupComponent);
    }

    private void AddPlayerElem(RealtimeLeagueQualifiedMember player)
    {
        var elem = SpawnPrefab(playerElem);
        var playerComponent = elem.GetComponent<RTMBetPlayerElement>();
        // Team leagues match on team id and others on profile id; a match highlights the row and
        // makes it the snap target.
        var comparisonValues = isTeamLeague ? player.Id == settings.Profile.TeamId : player.Id == settings.Profile.Id;
        playerComponent.Init(player, isTeamLeague, comparisonValues);
        if (comparisonValues)
        {
            currentPlayer = elem;
        }
    }

    private RectTransform SpawnPrefab(RectTransform prefab)
    {
        RectTransform elem = Instantiate(prefab);
        // Names the row after the prefab plus the child count before parenting, e.g. the first row
        // gets the prefab name followed by "-0" and the next by "-1".
        elem.name = prefab.name + '-' + scroll.content.childCount;
        // Passing false keeps the prefab's local position, rotation and scale under the content
        // instead of preserving its world placement.
        elem.SetParent(scroll.content, false);
        return elem;
    }
}
