/*
 * Shows one team chat message as a list row. SetData fills the labels, chooses the leader or the
 * plain name label, formats the timestamp and switches between a system-message look, used when
 * the entry carries a ticker, and a user-message look with a clickable profile icon. The parent
 * TeamChatMessagesList is found in Awake, and each data or widget change calls back into it to
 * refresh which messages are visible. A click on the user icon opens the short profile only for
 * viewers allowed to see it, otherwise it shows a hidden-profile ticker.
 */
using System;
using UnityEngine;
using VMProfileShortPopup = ProfileShortPopupController;

public class TeamChatListElement : QuickGettersMonoBehaviour
{
    [Inject]
    private EVTELIX.Settings settings;
    [Inject]
    private UIManager uiManager;
    [Inject]
    private TickersManager tickersManager;

    [SerializeField]
    private UIRect leaderIconRect;
    [SerializeField]
    private UILabel leaderUsernameLabel;
    [SerializeField]
    private UILabel usernameLabel;
    [SerializeField]
    private UILabel messageLabel;
    [SerializeField]
    private NguiLayouts.NguiLayout messageLayout;
    [SerializeField]
    private UILabel dateTimeLabel;
    [SerializeField]
    private UIRect iconNotificationRect;
    [SerializeField]
    private UIRect iconUserRect;
    [SerializeField]
    private UIRect iconProfileHiddenRect;
    [SerializeField]
    private UIButtonN2O profileButton;
    [SerializeField]
    private GameObject iconSystemMessageGO;
    [SerializeField]
    private UISprite[] backgroundSprites;

    private TeamChatMessagesList list;
    private long userId;
    private bool hiddenProfile;

    public int Index { get; private set; }

    /// <summary>
    /// Injection has to happen before SetData or a click, as both read settings; the parent lookup
    /// precedes the change subscription because the handler calls into list.
    /// </summary>
    private void Awake()
    {
        DependencyInjector.Inject(this);
        if (list == null)
        {
            list = GetComponentInParent<TeamChatMessagesList>();
        }
        Widget.onChange += OnWidgetChange;
    }

    public void SetData(int index, EVTELIX.TeamChatEntry message, bool isLeader)
    {
        Index = index;
        userId = message.UserId;
        hiddenProfile = message.HiddenProfile;
        // Index 7 gives "Message-0007"; four digits keep names the same length up to index 9999.
        gameObject.name = "Message-" + index.ToString("0000");
        // Both name labels get the same upper-cased text; the calls below show either the leader
        // icon with the leader label, or the plain label alone.
        usernameLabel.text = leaderUsernameLabel.text = message.Username.ToUpper();
        UIRectVisibilityHelper.SetVisibility(leaderIconRect, isLeader, false);
        UIRectVisibilityHelper.SetVisibility(leaderUsernameLabel, isLeader, false);
        UIRectVisibilityHelper.SetVisibility(usernameLabel, !isLeader, false);
        messageLabel.text = message.MessageText;
        
        var dateTime = DateUtils.FromUnixTimestamp(message.Timestamp);
        // Converted to local time; the format puts day.month.year on the first line and
        // hours:minutes:seconds on the second.
        dateTimeLabel.text = dateTime.ToLocalTime().ToString("dd'.'MM'.'yyyy\nHH':'mm':'ss");

        // A non-null ticker marks a system message: the profile button is hidden, the system icon
        // shown and the backgrounds dimmed.
        if (message.Ticker != null)
        {
            profileButton.gameObject.SetActive(false);
            iconSystemMessageGO.SetActive(true);
            foreach (var sprite in backgroundSprites)
            {
                sprite.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
            }
        }
        else
        {
            profileButton.gameObject.SetActive(true);
            UIRectVisibilityHelper.SetVisibility(iconNotificationRect, false, false);
            UIRectVisibilityHelper.SetVisibility(iconUserRect, true, false);
            var isMe = userId == settings.Profile.Id;
            var iAmLeader = settings.Profile.IsTeamLeader;
            // The hidden marker shows only to viewers who are neither the author nor a team
            // leader, the same rule OnUserIconClick uses to block the popup.
            UIRectVisibilityHelper.SetVisibility(iconProfileHiddenRect, hiddenProfile && !iAmLeader && !isMe, false);
            profileButton.enabled = true;
            iconSystemMessageGO.SetActive(false);
            foreach (var sprite in backgroundSprites)
            {
                sprite.color = new Color(0.02f, 0.31f, 0.45f, 0.45f);
            }
        }
        messageLayout.ForceExecute();
        // Runs after the message layout is recomputed, so the list works with the row's new size.
        list.UpdateMessagesVisibility();
    }

    private void OnWidgetChange()
    {
        // Changes on a disabled element do not trigger a refresh.
        if (enabled)
        {
            list.UpdateMessagesVisibility();
        }
    }

    public void OnUserIconClick()
    {
        var isMe = userId == settings.Profile.Id;
        var iAmLeader = settings.Profile.IsTeamLeader;
        if (!hiddenProfile || isMe || iAmLeader)
        {
            // Even when allowed, the lookup may not find the profile; that callback shows the same
            // hidden-profile ticker.
            VMProfileShortPopup.TryToShowShortProfile(uiManager, userId, null, () =>
            {
                //onNotFound
                tickersManager.ShowMessage("labelTickerProfileHidden");
            }, null);
        }
        else
        {
            tickersManager.ShowMessage("labelTickerProfileHidden");
        }
    }
}
