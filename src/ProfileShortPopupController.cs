/*
 * Shows another player's short profile as a popup, opened through the static
 * TryToShowShortProfile, which fetches the profile and opens the screen only when one comes back.
 * On start it shows the OK button and subscribes to the card's OK, expel and promote events, and
 * on close it hides the button and removes those handlers. Expelling or promoting a team member
 * asks for confirmation, calls TeamsManager, shows a ticker, clears the ShortProfileManager cache
 * and fetches the profile again, refreshing the card or closing it if no profile is returned.
 */
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ProfileShortPopupController : NguiScreenController
{
    [Inject] private TeamsManager teamsManager;
    [Inject] private TickersManager tickersManager;
    [Inject] private ShortProfileManager shortProfileManager;
    
    private ShortProfileInfo shortProfileInfo;

    /// <summary>
    /// Static, so it resolves ShortProfileManager from the injector; onClosed is attached to the
    /// opened screen's OnClosed event.
    /// </summary>
    public static void TryToShowShortProfile(UIManager uiManager, long userId, string userName = null, Action onProfileHidden = null, Action onClosed = null)
    {
        var shortProfileManager = DependencyInjector.Resolve<ShortProfileManager>();
        shortProfileManager.GetShortProfile(userId, (profileId, shortProfile, isHidden, team) =>
        {
            // A null profile opens nothing and fires onProfileHidden.
            if (shortProfile == null)
            {
                onProfileHidden.Fire();
                return;
            }

            var screen = uiManager.Open<ProfileShortPopupController>(null, false);
            screen.Init(profileId, shortProfile, isHidden, team, userName);
            screen.OnClosed += onClosed;
        });
    }

    public void Init(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team, string userName = null)
    {
        CheckShortProfileInfo();
        // The name is passed to Refresh only when the caller supplied one.
        if (userName == null)
        {
            shortProfileInfo.Refresh(userId, shortProfile, isHiddenProfile, team);
        }
        else
        {
            shortProfileInfo.Refresh(userId, shortProfile, isHiddenProfile, team, userName);
        }
    }

    protected override void OnStart()
    {
        base.OnStart();

        CheckShortProfileInfo();
        // OnClose hides this button again and removes each handler added here.
        shortProfileInfo.IsOKButtonShown = true;
        shortProfileInfo.OkButtonPressed += OnOkButtonPressed;

        shortProfileInfo.ExpelTeamMemberButtonPressed += OnExpelTeamMember;
        shortProfileInfo.PromoteTeamMemberButtonPressed += OnPromoteTeamMember;
    }

    protected override void OnClose()
    {
        base.OnClose();

        shortProfileInfo.OnClose();
        shortProfileInfo.IsOKButtonShown = false;
        shortProfileInfo.OkButtonPressed -= OnOkButtonPressed;

        shortProfileInfo.ExpelTeamMemberButtonPressed -= OnExpelTeamMember;
        shortProfileInfo.PromoteTeamMemberButtonPressed -= OnPromoteTeamMember;
    }

    public override void OnBackPressed()
    {
        CloseScreen();
    }

    private void CheckShortProfileInfo()
    {
        if (shortProfileInfo != null)
        {
            return;
        }

        shortProfileInfo = GetComponentInChildren<ShortProfileInfo>();
        shortProfileInfo.PostConstruct();
    }

    private void OnExpelTeamMember()
    {
        // The shown player's name is put into the localized prompt; the expel runs only after the
        // user says yes.
        ConfirmAction("labelTeamExpelPopup".Localize(shortProfileInfo.PlayerName), DoExpelTeamMember);
    }

    private void DoExpelTeamMember()
    {
        teamsManager.TeamAbandonUser(settings.Profile, shortProfileInfo.ShownUserId, TeamMemberExpeled);
    }

    private void TeamMemberExpeled(Team team)
    {
        tickersManager.ShowLocalizedMessage("labelTeamMemberKicked".Localize(shortProfileInfo.PlayerName));
        // The cache is cleared before UpdateTeam calls GetShortProfile again, so the refetch runs
        // after the clear.
        shortProfileManager.ClearCache();
        UpdateTeam(team);
    }

    private void OnPromoteTeamMember()
    {
        ConfirmAction("labelTeamAssignNewLeader".Localize(shortProfileInfo.PlayerName), DoPromoteTeamMember);
    }

    private void DoPromoteTeamMember()
    {
        teamsManager.TeamPromoteUserAsLeader(settings.Profile, shortProfileInfo.ShownUserId, TeamLeaderChanged);
    }

    private void TeamLeaderChanged(Team team)
    {
        tickersManager.ShowLocalizedTeamsMessage("labelTeamNewLeaderAssigned".Localize(shortProfileInfo.PlayerName));
        shortProfileManager.ClearCache();
        UpdateTeam(team);
    }

    /// <summary>
    /// Fetches the shown user's profile again; with a profile the card is refilled under the same
    /// player name and OK is shown again, and without one the popup closes.
    /// </summary>
    private void UpdateTeam(Team team)
    {
        shortProfileManager.GetShortProfile(shortProfileInfo.ShownUserId, (profileId, shortProfile, isHidden, t) =>
        {
            if (shortProfile != null)
            {
                Init(profileId, shortProfile, isHidden, t, shortProfileInfo.PlayerName);
                shortProfileInfo.IsOKButtonShown = true;
            }
            else
            {
                OnBackPressed();
            }   
        });
    }

    private void ConfirmAction(string message, EventDelegate.Callback action)
    {
        // Yes runs the action; cancel has no callback.
        uiManager.Alert.Confirm(message, "buttonLabelYes", () => action(), "cancel", null);
    }

    private void OnOkButtonPressed()
    {
        // OK closes the popup, the same as Back.
        OnBackPressed();
    }
}
