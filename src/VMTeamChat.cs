/*
 * Team chat screen. On start it shows a loading state, refreshes the team, then refreshes its chat
 * and fills the message list. SendChatMessage posts the input text through the profile's chat
 * object. While input is unlocked, Update polls ShouldRefresh and starts another refresh.
 * InputLocked is set before each request and cleared in OnChatRefresh, so Update does not start a
 * second refresh while one is pending.
 */
using UnityEngine;
using EVTELIX;

public class VMTeamChat : VMHistoryAware
{
    [Inject]
    private TeamsManager teamsManager;

    [Inject]
    private ShortProfileManager shortProfileManager;

    [SerializeField]
    private TeamInfoApplier teamInfoApplier;

    [SerializeField]
    private UIInput messageInput;

    [SerializeField]
    private TeamChatMessagesList messagesList;

    [SerializeField]
    private UIRect loadingRect;

    private bool refreshed;

    /// <summary>
    /// Write-only switch. True hides the team info, disables the list and its scroll view, sets the
    /// list alpha to zero and shows the loading rect; false reverses each of these.
    /// </summary>
    private bool Loading
    {
        set
        {
            teamInfoApplier.SetVisibility(!value);
            messagesList.enabled = !value;
            messagesList.SelfScrollView.enabled = !value;
            messagesList.Panel.alpha = value ? 0 : 1;
            UIRectVisibilityHelper.SetVisibility(loadingRect, value, false);
        }
    }

    protected override void OnStart()
    {
        NDataTopCarInfo.SetButtonsJustBack();
        Loading = true;
        TryRefreshChat();
    }

    public override void OnBackPressed()
    {
        InputLocked = true;
        CloseScreen();
    }

    public void SendChatMessage()
    {
        string message = messageInput.value;
        if (string.IsNullOrEmpty(message))
        {
            return;
        }

        InputLocked = true;
        Loading = true;

        var profile = Settings.Profile;
        var chat = profile.TeamChat;
        chat.TrySendMessage(message, teamsManager, changed =>
        {
            OnChatRefresh(changed);
            // The input is cleared in the callback after the list refresh, not when sending
            // starts.
            messageInput.value = string.Empty;
        });
    }

    private void TryRefreshChat()
    {
        InputLocked = true;
        var profile = Settings.Profile;
        var chat = profile.TeamChat;
        chat.TryRefreshTeam(Settings.Profile, teamsManager, TeamLoaded);
    }

    private void TeamLoaded()
    {
        var profile = Settings.Profile;
        var chat = profile.TeamChat;

        teamInfoApplier.Apply(chat.Team);
        chat.TryRefreshChat(teamsManager, OnChatRefresh);
    }

    private void OnChatRefresh(bool changed)
    {
        InputLocked = false;
        Loading = false;
        // The list is rebuilt on the first response even if nothing changed, and after that only
        // when the chat reports a change.
        if (changed || !refreshed)
        {
            refreshed = true;
            var profile = Settings.Profile;
            var chat = profile.TeamChat;
            var messages = chat.GetMessages(true);
            messagesList.FillMessages(messages, chat.TeamLeaderId);
            var context = N2ORootContext.GetContext<NDataTopCarInfo>();
            context.TeamChatNewMessages = chat.NewMessagesCount;
        }
    }

    protected override void Update()
    {
        base.Update();
        if (!InputLocked)
        {
            var profile = Settings.Profile;
            var chat = profile.TeamChat;
            if (chat.ShouldRefresh())
            {
                TryRefreshChat();
            }
        }
    }
}
