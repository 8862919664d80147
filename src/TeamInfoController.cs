/*
 * Shows one team's details in one of four view modes (Loading, Guest, Member, Leader), picked from
 * how the current profile relates to the team once the server returns it. Init stores only the
 * team id; each OnShow fetches the team, and RefreshTeam stores it together with the rank, member
 * groups and boosters derived from it, then switches the mode and fills that mode's widgets.
 * Button callbacks either open other screens or start join and leave requests through
 * teamsManager, whose callbacks come back through RefreshTeam or close the screen. Update polls
 * the team chat for members so the top panel's unread badge stays current.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts;
using UnityEngine;

public class TeamInfoController : NguiScreenController
{
    [SerializeField]
    private TeamInfoView view;

    [Inject]
    private TeamsManager teamsManager;
    [Inject]
    private TickersManager tickersManager;
    [Inject]
    private GameEventManager gameEventManager;
    [Inject]
    private ShortProfileManager shortProfileManager;

    /// <summary>
    /// Mode whose roots are currently active; ToView reads it to switch off the previous mode
    /// before switching on the next.
    /// </summary>
    private ViewMode viewMode;
    /// <summary>
    /// Holds only the id set by Init until the first successful load, after which RefreshTeam
    /// replaces it with the server's object.
    /// </summary>
    [System.NonSerialized]
    private Team team;
    /// <summary>
    /// Derived from team.Rating in RefreshTeam and null before that; CheckJoinTeam and the info and
    /// guest-button refreshes read MaxMembers and the rank icon from it.
    /// </summary>
    private TeamRankData teamRank;
    /// <summary>
    /// Member groups taken from the team; they feed both member lists and the successor lookup in
    /// GetNextLeaderName.
    /// </summary>
    private List<TeamEventFullInfo> teamMembersGroups;
    private Dictionary<TeamBonusType, TeamBonus> teamBoosters;

    public void Init(long teamId)
    {
        // Assigns the mode field without touching any widget, so the next ToView switches off the
        // Loading roots rather than those of the previously shown mode.
        viewMode = ViewMode.Loading;
        team = new Team { Id = teamId };
        teamRank = null;
        teamMembersGroups = null;
        teamBoosters = null;
    }

    #region NguiScreenController

    public override void OnBackPressed()
    {
        CloseScreen();
    }

    public override bool HasTopPanelCustomButton
    {
        // The chat button in the top panel exists only for team members; the null test covers the
        // time before Init.
        get { return team != null && team.CheckUserIsTeamMember(settings.Profile); }
    }

    public override int TopPanelCustomButtonNotificationCount
    {
        get { return settings.Profile.TeamChat.NewMessagesCount; }
    }

    protected override void OnStart()
    {
        // Switches off the roots of every mode first, because Member and Leader share membersRoot
        // and infoMemberRoot and the scene may start with any of them active.
        var values = System.Enum.GetValues(typeof(ViewMode));
        for (int i = 0; i < values.Length; i++)
        {
            SetViewActive((ViewMode)values.GetValue(i), false);
        }

        ToView(ViewMode.Loading);
    }

    protected override void OnShow()
    {
        // Fetches on every show, so changes made in the settings, requests or boosters screens
        // appear when this screen returns.
        LoadTeam();
    }

    protected override void OnHide()
    {
        // Leaves the screen in Loading so the next show does not display the previous content
        // until the fetch completes.
        ToView(ViewMode.Loading);
    }

    private void Update()
    {
        // Chat polling runs only while visible and only for members; team must be non-null here.
        if (!Shown || !team.CheckUserIsTeamMember(settings.Profile))
        {
            return;
        }

        TeamChat teamChat = settings.Profile.TeamChat;
        if (teamChat.ShouldRefreshNotOnChatScreen())
        {
            // The callback only redraws the top panel, which reads TeamChat.NewMessagesCount for
            // its badge.
            teamChat.TryRefreshChat(teamsManager, isOnChatScreen =>
            {
                uiManager.TopPanel.UpdatePanel(this);
            });
        }
    }

    #endregion NguiScreenController

    #region Button callbacks

    public void OnTeamChatPressed()
    {
        uiManager.Open<VMTeamChat>().OnClosed += () =>
        {
            // Checked when the chat screen closes, using the team as cached here; a user no longer
            // counted as a member leaves this screen too.
            if (!team.CheckUserIsTeamMember(settings.Profile))
            {
                CloseScreen();
            }
        };
    }

    public void OnGuestJoinTeamPressed()
    {
        JoinTeam();
    }

    public void OnGuestCooldownPressed()
    {
        var cooldownSeconds = settings.Profile.TeamCooldownTimestamp();
        // A cooldown of zero goes straight to joining; otherwise a popup offers to skip the
        // remaining seconds for the reset price, where cancelling re-shows this screen and
        // confirming calls JoinTeam.
        if (cooldownSeconds == 0)
        {
            JoinTeam();
        }
        else
        {
            var price = GetJoinTeamPrice();

            uiManager.Open<ConfirmTimePayPopupController>().Init(cooldownSeconds, "labelSendPaidRequest1", "labelSendPaidRequest2", "labelSendPaidRequestButton",
                price, () => ShowScreen(), () => JoinTeam());
        }
    }

    public void OnGuestSendRequestPressed()
    {
        JoinTeam();
    }

    public void OnGuestRejectRequestPressed()
    {
        // Cancelling one's own join request goes through the same leave request as leaving the
        // team.
        uiManager.Alert.Confirm("labelTeamCancelRequest", "labelCancelRequest", OnLeaveTeamPressed, "buttonLabelCancel");
    }

    public void OnMemberLeaveTeamPressed()
    {
        uiManager.Alert.Confirm("labelTeamLeave", "labelYes", OnLeaveTeamPressed, "labelNo");
    }

    public void OnMemberEventsPressed()
    {
        uiManager.Open<VMTeamEvents>();
    }

    public void OnMemberBoostersPressed()
    {
        uiManager.Open<TeamBoostersController>().Init(team);
    }

    public void OnLeaderLeaveTeamPressed()
    {
        // A leader who is the only member gets the disband warning; otherwise the message names
        // the member who takes over.
        if (team.GetMembersCount() == 1)
        {
            uiManager.Alert.Confirm("labelTeamDisbanded", "buttonLeaveTeam", OnLeaveTeamPressed, "buttonLabelCancel");
        }
        else
        {
            // The localized template carries a %racer_name placeholder that is replaced with the
            // successor's username, or with an empty string if none is found.
            string message = "labelPromoteNewLeader".Localize();
            string nextLeaderName = GetNextLeaderName(settings.Profile.Id);
            uiManager.Alert.Confirm(
                message.Replace("%racer_name", nextLeaderName), "buttonLeaveTeam", OnLeaveTeamPressed, "buttonLabelCancel");
        }
    }

    public void OnLeaderEventsPressed()
    {
        uiManager.Open<VMTeamEvents>();
    }

    public void OnLeaderSettingsPressed()
    {
        uiManager.Open<TeamSettingsController>().Init(team);
    }

    public void OnLeaderRequestsPressed()
    {
        uiManager.Open<TeamRequestsController>().Init(team);
    }

    public void OnMembersItemPressed(TeamEventMemberFullInfo memberInfo)
    {
        // The profile opens when the member is not hidden, is the viewer, or the viewer leads the
        // team; ShowProfileScreen also receives ShowHiddenProfileWarning as its callback.
        if (!memberInfo.Member.HiddenProfile
            || memberInfo.Member.UserId == settings.Profile.Id
            || team.CheckUserIsTeamLeader(settings.Profile))
        {
            shortProfileManager.ShowProfileScreen(memberInfo.Member.UserId, () =>
            {
                ShowHiddenProfileWarning(memberInfo);
            });
        }
        else
        {
            ShowHiddenProfileWarning(memberInfo);
        }
    }

    #endregion Button callbacks

    #region LeaveTeam

    private void OnLeaveTeamPressed()
    {
        LeaveTeam();
    }

    #endregion LeaveTeam

    #region LoadTeam

    private void LoadTeam()
    {
        ToView(ViewMode.Loading);
        // Switches to Loading first so stale content is hidden while the request runs.
        teamsManager.GetTeam(team.Id, OnLoadTeamSuccess, OnLoadTeamFailure);
    }

    private void OnLoadTeamSuccess(Team team)
    {
        if (null == team)
        {
            CloseScreen();
        }
        else
        {
            RefreshTeam(team);
        }
    }

    private bool OnLoadTeamFailure(System.Exception exception)
    {
        // Returns true only for TEAM_NOT_FOUND, after closing the screen; any other error returns
        // false, leaving it unhandled here.
        if (exception.IsResponseErr(ResponseError.TEAM_NOT_FOUND))
        {
            CloseScreen();
            return true;
        }

        return false;
    }

    #endregion LoadTeam

    #region JoinTeam

    private void JoinTeam()
    {
        // Local requirement checks run before the view changes, so a failed check leaves the
        // current view and shows only an alert or ticker.
        if (!CheckJoinTeam())
        {
            return;
        }

        ToView(ViewMode.Loading);
        // The same reset price shown in the cooldown popup is sent with the request.
        var price = GetJoinTeamPrice();
        teamsManager.TeamJoin(settings.Profile, team.Id, price, OnJoinTeamSuccess, OnJoinTeamFailure);
    }

    private void OnJoinTeamSuccess(Team team)
    {
        // A null result from the server refreshes the cached team instead; after a request to a
        // closed team the user is a candidate, and a ticker confirms it.
        RefreshTeam(team ?? this.team);

        if (this.team.CheckUserIsTeamCandidate(settings.Profile))
        {
            tickersManager.ShowTeamsMessage("labelTeamRequested");
        }
    }

    private bool OnJoinTeamFailure(System.Exception exception)
    {
        // When the server rejects the user on restrictions, the team is fetched again and
        // CheckJoinTeam reruns on the fresh data to show which requirement fails; if that fetch
        // fails, the screen closes and team search opens.
        if (exception.IsResponseErr(ResponseError.TEAM_MEMBER_RESTRICTION_VIOLATED))
        {
            teamsManager.GetTeam(team.Id, (team) =>
            {
                if (null == team)
                {
                    CloseScreen();
                }
                else
                {
                    RefreshTeam(team);
                    CheckJoinTeam();
                }
            }, ex =>
            {
                CloseScreen(() =>
                {
                    uiManager.Open<VMSearchTeam>();
                });
                return true;
            });
        }
        else
        {
            // Any other error leaves the Loading view for Guest and returns false, so the error is
            // not handled here.
            ToView(ViewMode.Guest);
            return false;
        }

        return true;
    }

    private bool CheckJoinTeam()
    {
        // Checks run in a fixed order (already in a team, team full, license level, then per-car
        // rating and car rank), and only the first failure is reported.
        if (settings.Profile.HasTeam)
        {
            uiManager.Alert.Message("labelTeamJoinAlreadyInTeam", "buttonLabelOk", true);
            return false;
        }

        // Needs teamRank, so a team must have been loaded through RefreshTeam before joining.
        if (team.GetMembersCount() >= teamRank.MaxMembers)
        {
            tickersManager.ShowMessage("labelTeamJoinReqsTeamFull");
            return false;
        }

        var minLevel = team.MemberRestriction.MinLevel;
        var carClassTierLevel = settings.Profile.HighestUnlockedCarClass;
        // The profile's highest unlocked tier and class are turned into one level and compared
        // with the team's MinLevel.
        if (CarClassLevelExtensions.GetCarClassLevel(carClassTierLevel.Tier, carClassTierLevel.CarClass) < minLevel)
        {
            uiManager.Alert.Message("labelTeamJoinReqsLowLicense", "buttonLabelOk", true);
            return false;
        }

        bool hasValidCar = false;
        bool hasValidRating = false;
        foreach (var car in settings.Profile.PlayerCars)
        {
            if (car.CarClassLevel < minLevel)
            {
                continue;
            }

            LeagueLevelRating carRating = settings.Profile.GetRating(car);
            // League and level are packed as league*10+level so one integer comparison orders
            // league first; for example league 2 level 3 gives 23, below a requirement of league 3
            // level 0 (30). The ordering holds only while league levels stay below 10.
            int minCarRating = (int)team.MemberRestriction.MinPlayerLeague * 10 + (int)team.MemberRestriction.MinPlayerLeagueLevel;
            int carCarRating = (int)carRating.PlayerLeague * 10 + (int)carRating.PlayerLeagueLevel;
            if (carCarRating < minCarRating)
            {
                continue;
            }

            // A car that passes class and rating marks the rating as met; the loop stops at the
            // first car that also meets MinCarPotentialRank.
            hasValidRating = true;
            if (car.CarRank >= team.MemberRestriction.MinCarPotentialRank)
            {
                hasValidCar = true;
                break;
            }
        }

        if (hasValidCar)
        {
            return true;
        }

        // If some car met the rating but none had enough rank, the rank message is shown; if no
        // car met class and rating together, the rating message is shown.
        uiManager.Alert.Message(hasValidRating ? "labelTeamJoinReqsCarPotentialRank" : "labelTeamJoinReqsLowRating", "buttonLabelOk", true);

        return false;
    }

    private Price GetJoinTeamPrice()
    {
        return settings.GetPrice(network_commonConstants.RESET_TEAM_JOIN_COOLDOWN_PRICE_ID);
    }

    #endregion JoinTeam

    #region LeaveTeam

    private void LeaveTeam()
    {
        ToView(ViewMode.Loading);
        // CloseScreen is the only callback passed, so the screen closes when the leave request
        // completes.
        teamsManager.TeamLeave(settings.Profile, team.Id, CloseScreen);
    }

    private string GetNextLeaderName(long profileUserId)
    {
        TeamMember nextLeader = null;
        // Picks the member with the smallest UserId other than the given one, across all groups;
        // for ids 5 (self), 9 and 7 it returns the username of 7, and an empty string if no one
        // else is listed.
        for (int g = 0; g < teamMembersGroups.Count; g++)
        {
            var group = teamMembersGroups[g];
            for (int i = 0; i < group.Members.Count; i++)
            {
                TeamMember teamMember = group.Members[i].Member;
                if (teamMember.UserId != profileUserId && (nextLeader == null || teamMember.UserId < nextLeader.UserId))
                {
                    nextLeader = teamMember;
                }
            }
        }
        return null != nextLeader ? nextLeader.Username : string.Empty;
    }

    #endregion LeaveTeam

    #region Show

    private void ShowHiddenProfileWarning(TeamEventMemberFullInfo memberInfo)
    {
        // Marks the member hidden in the cached data, so later taps on the same row go straight to
        // the warning without asking for the profile.
        memberInfo.Member.HiddenProfile = true;
        tickersManager.ShowMessage("labelTickerProfileHidden");
    }

    private void RefreshTeam(Team team)
    {
        // The team and the values derived from it are stored before ToView and RefreshView, which
        // read them.
        this.team = team;

        teamRank = TeamRankData.GetTeamRank(team.Rating, settings);
        teamMembersGroups = team.GetMembersGroups();
        teamBoosters = team.GetBoosters();
        // The leader test comes first, so a user who passes both tests gets the Leader view.
        if (team.CheckUserIsTeamLeader(settings.Profile))
        {
            shortProfileManager.ClearCache();
            ToView(ViewMode.Leader);
        }
        else if (team.CheckUserIsTeamMember(settings.Profile))
        {
            ToView(ViewMode.Member);
        }
        else
        {
            ToView(ViewMode.Guest);
        }

        RefreshView();

        if (team.CheckUserIsTeamMember(settings.Profile))
        {
            // Members have the lobby team tile updated with the pending petition count; the top
            // panel is then redrawn because HasTopPanelCustomButton may have changed.
            settings.Profile.UpdateLobbyTeamTileMark(team.JoinPetitionsCount);
        }
        uiManager.TopPanel.UpdatePanel(this);
    }

    private void ToView(ViewMode mode)
    {
        // Switches off the old mode before switching on the new one; Member and Leader share
        // roots, so the reverse order would hide those shared roots.
        SetViewActive(viewMode, false);
        viewMode = mode;
        SetViewActive(viewMode, true);
    }

    private void SetViewActive(ViewMode mode, bool isActive)
    {
        // Loading also toggles infoSignRoot; Member and Leader differ only in their buttons root.
        switch (mode)
        {
            case ViewMode.Loading:
                view.loadingRoot.SetActive(isActive);
                view.infoSignRoot.SetActive(isActive);
                break;

            case ViewMode.Guest:
                view.membersGuestRoot.SetActive(isActive);
                view.infoGuestRoot.SetActive(isActive);
                break;

            case ViewMode.Member:
                view.membersRoot.SetActive(isActive);
                view.buttonsMemberRoot.SetActive(isActive);
                view.infoMemberRoot.SetActive(isActive);
                break;

            case ViewMode.Leader:
                view.membersRoot.SetActive(isActive);
                view.buttonsLeaderRoot.SetActive(isActive);
                view.infoMemberRoot.SetActive(isActive);
                break;
        }
    }

    private void RefreshView()
    {
        // Loading has no case here, so nothing is filled while loading.
        switch (viewMode)
        {
            case ViewMode.Guest:
                RefreshViewMembersGuestList();
                RefreshViewInfoGuest();
                break;

            case ViewMode.Member:
                RefreshViewMembersList();
                RefreshViewButtonsMember();
                RefreshViewInfoMember();
                break;

            case ViewMode.Leader:
                RefreshViewMembersList();
                RefreshViewButtonsLeader();
                RefreshViewInfoMember();
                break;
        }
    }

    #region Refresh view

    private void RefreshViewMembersGuestList()
    {
        RefreshViewListMembers(teamMembersGroups, view.membersGroupGuestGameObject, view.membersGroupsGuestScrollView, view.membersGroupsGuestLayout);
    }

    private void RefreshViewInfoGuest()
    {
        view.infoGuestTeamNameLabel.text = team.Name;
        view.infoGuestTeamRankSprite.spriteName = teamRank.Icon;
        view.infoGuestTeamRatingLabel.text = teamRank.RankString;
        view.infoGuestTeamDescriptionLabel.text = team.Description;
        view.infoGuestTeamLogoApplier.Apply(team.Logo);
        view.infoGuestTeamMembersLabel.text = GetMembersText(team, teamRank);
        view.infoGuestTeamFoundedLabel.text = GetFoundedText(team);

        RefreshViewInfoGuestBoosters();
        RefreshViewInfoGuestRestrictions();
        RefreshViewInfoGuestButtons();
    }

    private void RefreshViewInfoGuestBoosters()
    {
        // Guests always get false for the second argument, where the member view passes whether
        // the viewer is the leader.
        view.infoGuestTeamBoostersApplier.Apply(teamBoosters, false, teamRank.PassiveBonusInPercent);
    }

    private void RefreshViewInfoGuestRestrictions()
    {
        view.infoGuestRestrictionsCarClassLevelApplier.Apply(team.MemberRestriction.MinLevel);

        bool hasMinPlayerRank = team.MemberRestriction.HasUserRank;
        view.infoGuestRestrictionsUserRankRoot.SetActive(hasMinPlayerRank);
        if (hasMinPlayerRank)
        {
            view.infoGuestRestrictionsUserRankSprite.spriteName = LeagueLevelRating.GetUserRankIconName(team.MemberRestriction.MinPlayerLeague, team.MemberRestriction.MinPlayerLeagueLevel);
        }

        // The car rank restriction is shown only when the field was set in the Thrift message,
        // while the user rank row follows HasUserRank.
        bool hasMinCarPotentialRank = team.MemberRestriction.__isset.minCarPotentialRank;
        view.infoGuestRestrictionsCarPointsRoot.SetActive(hasMinCarPotentialRank);
        if (hasMinCarPotentialRank)
        {
            view.infoGuestRestrictionsCarPointsLabel.text = team.MemberRestriction.MinCarPotentialRank.ToString();
        }
    }

    private void RefreshViewInfoGuestButtons()
    {
        // All four guest buttons are hidden first and at most one is shown again; non-guests get
        // none.
        view.infoGuestJoinButton.gameObject.SetActive(false);
        view.infoGuestCooldownButton.gameObject.SetActive(false);
        view.infoGuestSendRequestButton.gameObject.SetActive(false);
        view.infoGuestRejectRequestButton.gameObject.SetActive(false);
        if (!team.CheckUserIsGuest(settings.Profile))
        {
            return;
        }

        if (team.CheckUserIsTeamCandidate(settings.Profile))
        {
            view.infoGuestRejectRequestButton.gameObject.SetActive(true);
        }
        else if (settings.Profile.CheckTeamCooldown() > 0)
        {
            view.infoGuestCooldownButton.gameObject.SetActive(true);
            // The applier receives a function for the cooldown's end time rather than a fixed
            // value; for LastTeamAction 1000 and a 3600-second cooldown it returns 4600.
            view.infoGuestCooldownTimeLeftTimestampApplier.Apply(settings, () =>
            {
                int secondsCooldown = settings.Config.TeamConfig.TeamJoinCooldownInSeconds;
                return settings.Profile.LastTeamAction + secondsCooldown;
            });
        }
        else if (team.CheckUserIsFreeGuest(settings.Profile) || team.CheckUserIsOtherTeamCandidate(settings.Profile))
        {
            // Open teams get a direct join button and closed teams a request button, each disabled
            // when the team is full; other team types show neither.
            if (team.Type == TeamType.OPEN)
            {
                view.infoGuestJoinButton.gameObject.SetActive(true);
                view.infoGuestJoinButton.SetEnabled(team.GetMembersCount() < teamRank.MaxMembers);
            }
            else if (team.Type == TeamType.CLOSED)
            {
                view.infoGuestSendRequestButton.gameObject.SetActive(true);
                view.infoGuestSendRequestButton.SetEnabled(team.GetMembersCount() < teamRank.MaxMembers);
            }
        }
    }

    private void RefreshViewMembersList()
    {
        RefreshViewListMembers(teamMembersGroups, view.membersGroupGameObject, view.membersGroupsScrollView, view.membersGroupsLayout);
    }

    private void RefreshViewButtonsMember()
    {
        // The tooltip returned by the lock check is attached to the disabled events button.
        bool eventsLocked = gameEventManager.CheckTeamEventsLocked(out string toltip);
        view.buttonsMemberEventsButton.SetEnabled(!eventsLocked, toltip);
    }

    private void RefreshViewInfoMember()
    {
        view.infoMemberTeamNameLabel.text = team.Name;
        view.infoMemberTeamRankSprite.spriteName = teamRank.Icon;
        view.infoMemberTeamRatingLabel.text = teamRank.RankString;
        view.infoMemberTeamDescriptionLabel.text = team.Description;
        view.infoMemberTeamLogoApplier.Apply(team.Logo);
        view.infoMemberTeamMembersLabel.text = GetMembersText(team, teamRank);
        view.infoMemberTeamFoundedLabel.text = GetFoundedText(team);

        RefreshViewInfoMemberBoosters();
        RefreshViewInfoMemberRestrictions();
    }

    private void RefreshViewInfoMemberBoosters()
    {
        view.infoMemberTeamBoosterPointsLabel.text = team.BonusPoints.ToString();
        bool isTeamLeader = team.CheckUserIsTeamLeader(settings.Profile);
        view.infoMemberTeamBoostersApplier.Apply(teamBoosters, isTeamLeader, teamRank.PassiveBonusInPercent);
        // Leaders and other members see different help roots, exactly one of them active.
        view.infoMemberTeamBoostersHelpRoot.SetActive(!isTeamLeader);
        view.infoMemberTeamBoostersHelpLeaderRoot.SetActive(isTeamLeader);
    }

    private void RefreshViewInfoMemberRestrictions()
    {
        view.infoMemberRestrictionsCarClassLevelApplier.Apply(team.MemberRestriction.MinLevel);

        bool hasMinPlayerRank = team.MemberRestriction.HasUserRank;
        view.infoMemberRestrictionsUserRankRoot.SetActive(hasMinPlayerRank);
        if (hasMinPlayerRank)
        {
            view.infoMemberRestrictionsUserRankSprite.spriteName = LeagueLevelRating.GetUserRankIconName(team.MemberRestriction.MinPlayerLeague, team.MemberRestriction.MinPlayerLeagueLevel);
        }

        bool hasMinCarPotentialRank = team.MemberRestriction.__isset.minCarPotentialRank;
        view.infoMemberRestrictionsCarPointsRoot.SetActive(hasMinCarPotentialRank);
        if (hasMinCarPotentialRank)
        {
            view.infoMemberRestrictionsCarPointsLabel.text = team.MemberRestriction.MinCarPotentialRank.ToString();
        }
    }

    private void RefreshViewButtonsLeader()
    {
        bool eventsLocked = gameEventManager.CheckTeamEventsLocked(out string toltip);
        view.buttonsLeaderEventsButton.SetEnabled(!eventsLocked, toltip);

        // With no petitions the requests button is disabled and its counter hidden.
        bool hasRequests = team.JoinPetitionsCount > 0;
        view.buttonsLeaderRequestsButton.SetEnabled(hasRequests);
        view.buttonsLeaderRequestsCounterRoot.SetActive(hasRequests);
        if (hasRequests)
        {
            view.buttonsLeaderRequestsCounterLabel.text = team.JoinPetitionsCount.ToString();
        }
    }

    private void RefreshViewListMembers(List<TeamEventFullInfo> membersGroups, GameObject membersGroupGameObject, UIScrollView membersGroupsScrollView, NguiLayoutFillVertical membersGroupsLayout)
    {
        // The template stays inactive and is only cloned; the previous rows under the scroll view
        // are destroyed before rebuilding.
        membersGroupGameObject.SetActive(false);

        for (int i = 0, count = membersGroupsScrollView.transform.childCount; i < count; i++)
        {
            Object.Destroy(membersGroupsScrollView.transform.GetChild(i).gameObject);
        }
        membersGroupsScrollView.ResetPosition();

        // An empty list stops after the cleanup, leaving an empty scroll view.
        if (membersGroups.Count <= 0)
        {
            return;
        }

        bool canKickMembers = team.CheckUserIsTeamLeader(settings.Profile);
        // The config threshold is raised by one before it is passed to every group row.
        int minTournamentWinCount = settings.Config.TeamTournamentWinsCountThreshold + 1;
        // Groups are instantiated from last to first, so the children end up in reverse list
        // order.
        for (int i = membersGroups.Count - 1; i >= 0; i--)
        {
            var membersGroup = membersGroups[i];
            var membersGroupGO = Instantiate(membersGroupGameObject, membersGroupsScrollView.transform, false);
            membersGroupGO.SetActive(true);
            var membersGroupGOApplier = membersGroupGO.GetComponent<TeamMembersGroupApplier>();
            membersGroupGOApplier.Apply(membersGroup, canKickMembers, minTournamentWinCount);
        }

        // Layout and scroll position are applied at once, then again by the coroutine once NGUI
        // has filled the layout.
        membersGroupsLayout.ForceExecute();
        membersGroupsScrollView.ResetPosition();
        StartCoroutine(RefreshMembersGroupsScrollView(membersGroupsScrollView, membersGroupsLayout));
    }

    private IEnumerator RefreshMembersGroupsScrollView(UIScrollView membersGroupsScrollView, NguiLayoutFillVertical membersGroupsLayout)
    {
        // Wait for NGUI is refilling layout
        yield return new WaitForEndOfFrame();
        // Two end-of-frame waits, so the rows destroyed above are gone and the new ones have their
        // sizes when the layout runs again.
        yield return new WaitForEndOfFrame();

        // To be sure we will move to top of list
        membersGroupsLayout.ForceExecute();
        membersGroupsScrollView.ResetPosition();
        // When vertical scrolling is allowed, the scroll view stays enabled only if the content is
        // taller than the panel.
        if (membersGroupsScrollView.canMoveVertically)
        {
            membersGroupsScrollView.enabled = membersGroupsScrollView.shouldMoveVertically;
        }
    }

    private static string GetMembersText(Team team, TeamRankData teamRank)
    {
        // Gives current and maximum member counts, such as "7/20" for 7 members and a rank cap of
        // 20.
        return string.Format("{0}/{1}", team.GetMembersCount(), teamRank.MaxMembers);
    }

    private static string GetFoundedText(Team team)
    {
        return team.CreateTime.LocalizeDateShort();
    }

    #endregion Refresh view

    #endregion Show

    /// <summary>
    /// OnStart walks every value of this enum to switch all roots off.
    /// </summary>
    private enum ViewMode
    {
        Loading,
        Guest,
        Member,
        Leader,
    }

    /// <summary>
    /// Inspector references for all four modes; guest and member widgets are separate copies filled
    /// by parallel refresh methods.
    /// </summary>
    [System.Serializable]
    private class TeamInfoView
    {
        [SerializeField]
        public GameObject loadingRoot;
        [SerializeField]
        public GameObject membersRoot;
        [SerializeField]
        public GameObject membersGroupGameObject;
        [SerializeField]
        public UIScrollView membersGroupsScrollView;
        [SerializeField]
        public NguiLayoutFillVertical membersGroupsLayout;
        [SerializeField]
        public GameObject membersGuestRoot;
        [SerializeField]
        public GameObject membersGroupGuestGameObject;
        [SerializeField]
        public UIScrollView membersGroupsGuestScrollView;
        [SerializeField]
        public NguiLayoutFillVertical membersGroupsGuestLayout;
        [SerializeField]
        public GameObject buttonsLeaderRoot;
        [SerializeField]
        public UIButtonN2O buttonsLeaderEventsButton;
        [SerializeField]
        public UIButtonN2O buttonsLeaderRequestsButton;
        [SerializeField]
        public GameObject buttonsLeaderRequestsCounterRoot;
        [SerializeField]
        public UILabel buttonsLeaderRequestsCounterLabel;
        [SerializeField]
        public GameObject buttonsMemberRoot;
        [SerializeField]
        public UIButtonN2O buttonsMemberEventsButton;
        [SerializeField]
        public GameObject infoSignRoot;
        [SerializeField]
        public GameObject infoGuestRoot;
        [SerializeField]
        public UILabel infoGuestTeamNameLabel;
        [SerializeField]
        public UISprite infoGuestTeamRankSprite;
        [SerializeField]
        public UILabel infoGuestTeamRatingLabel;
        [SerializeField]
        public TeamLogoApplier infoGuestTeamLogoApplier;
        [SerializeField]
        public UILabel infoGuestTeamDescriptionLabel;
        [SerializeField]
        public UILabel infoGuestTeamMembersLabel;
        [SerializeField]
        public UILabel infoGuestTeamFoundedLabel;
        [SerializeField]
        public TeamBoostersApplier infoGuestTeamBoostersApplier;
        [SerializeField]
        public CarClassLevelApplier infoGuestRestrictionsCarClassLevelApplier;
        [SerializeField]
        public GameObject infoGuestRestrictionsUserRankRoot;
        [SerializeField]
        public UISprite infoGuestRestrictionsUserRankSprite;
        [SerializeField]
        public GameObject infoGuestRestrictionsCarPointsRoot;
        [SerializeField]
        public UILabel infoGuestRestrictionsCarPointsLabel;
        [SerializeField]
        public UIButtonN2O infoGuestJoinButton;
        [SerializeField]
        public UIButtonN2O infoGuestCooldownButton;
        [SerializeField]
        public TimeLeftTimestampApplier infoGuestCooldownTimeLeftTimestampApplier;
        [SerializeField]
        public UIButtonN2O infoGuestSendRequestButton;
        [SerializeField]
        public UIButtonN2O infoGuestRejectRequestButton;
        [SerializeField]
        public GameObject infoMemberRoot;
        [SerializeField]
        public UILabel infoMemberTeamNameLabel;
        [SerializeField]
        public UISprite infoMemberTeamRankSprite;
        [SerializeField]
        public UILabel infoMemberTeamRatingLabel;
        [SerializeField]
        public TeamLogoApplier infoMemberTeamLogoApplier;
        [SerializeField]
        public UILabel infoMemberTeamDescriptionLabel;
        [SerializeField]
        public UILabel infoMemberTeamMembersLabel;
        [SerializeField]
        public UILabel infoMemberTeamFoundedLabel;
        [SerializeField]
        public UILabel infoMemberTeamBoosterPointsLabel;
        [SerializeField]
        public TeamBoostersApplier infoMemberTeamBoostersApplier;
        [SerializeField]
        public GameObject infoMemberTeamBoostersHelpRoot;
        [SerializeField]
        public GameObject infoMemberTeamBoostersHelpLeaderRoot;
        [SerializeField]
        public CarClassLevelApplier infoMemberRestrictionsCarClassLevelApplier;
        [SerializeField]
        public GameObject infoMemberRestrictionsUserRankRoot;
        [SerializeField]
        public UISprite infoMemberRestrictionsUserRankSprite;
        [SerializeField]
        public GameObject infoMemberRestrictionsCarPointsRoot;
        [SerializeField]
        public UILabel infoMemberRestrictionsCarPointsLabel;
    }
}
