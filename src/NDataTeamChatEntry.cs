/*
 * Turns one team chat entry into display data for the chat list. A player message supplies the
 * name, text, leader flag and hidden-profile flag directly. A team notice gets a system name and a
 * localized message, built from the ticker's indexed values according to the notice type. The
 * texts and flags live in EZData properties that UI bindings observe. OnLogoClick uses the user
 * id, leader id and hidden flag to either open the sender's short profile or show a hidden-profile
 * notice.
 */
using System;

using UnityEngine;
using Debug = UnityEngine.Debug;

using EZData;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;


public class NDataTeamChatEntry : Context
{
    /// <summary>
    /// Stays 0 for notices that carry no user, such as bonus ended, event started, stage ended and
    /// unknown types, because nothing sets it for them; OnLogoClick then ignores the click.
    /// </summary>
    public long UserId { get; private set; }
    /// <summary>
    /// Kept so that OnLogoClick can let the team leader open profiles that are hidden from other
    /// players.
    /// </summary>
    public long TeamLeaderId { get; private set; }

    /// <summary>
    /// These start as empty strings or false. UI bindings attach to them through the XxxProperty
    /// getters, and the plain properties further down read and write their values.
    /// </summary>
    private readonly Property<string> privateUsernameProperty = new Property<string>(string.Empty);
    private readonly Property<string> privateMessageProperty = new Property<string>(string.Empty);
    private readonly Property<string> privateDateTimeProperty = new Property<string>(string.Empty);
    private readonly Property<bool> _privateIsLeaderProperty = new Property<bool>(); 
    private readonly Property<bool> _privateIsProfileLockedProperty = new Property<bool>();
    private readonly Property<bool> _privateIsTeamNotificationProperty = new Property<bool>();

	private Settings Settings { get; set; }

    public NDataTeamChatEntry(Settings settings, TeamChatEntry entry, long teamLeaderId)
	{
		Settings = settings;

        System.DateTime timestamp = DateUtils.FromUnixTimestamp(entry.Timestamp);
		// Shows local time as day.month.year, a line break, then hours:minutes:seconds. The quoted
		// separators stay literal whatever separators the current culture uses.
		DateTime = timestamp.ToLocalTime().ToString("dd'.'MM'.'yyyy\nHH':'mm':'ss");
        TeamLeaderId = teamLeaderId;

		// user message?
        if (entry.Message != null)
		{
            IsTeamNotification = false;
            // The sender's name is shown upper-cased. IsLeader compares against the leader id
            // passed in, so it reflects whoever the caller took as leader when this entry was
            // built.
            Username = entry.Message.Username.ToUpper();
            Message = entry.Message.Message;
            UserId = entry.Message.UserId;
            IsLeader = (UserId == teamLeaderId);
            IsProfileLocked = entry.Message.HiddenProfile;
        }
		else
		{
            // Every notice shows the same localized system nickname. The ticker is read by index,
            // and each type uses its own layout. In most types, index 0 is the user id, 1 the
            // hidden-profile flag and 2 the player name.
            IsTeamNotification = true;

            Username = Localization.Get("sysmsgNick");

            // Each case fills a localized template by replacing placeholders such as %playername%
            // with values taken from the ticker.
            switch (entry.Ticker.Type)
            {
                case TickerType.TEAM_NOTIFICATION_PLAYER_JOIN:
                {
                    UserId = entry.Ticker[0].Value_i64;
                    IsProfileLocked = entry.Ticker[1].Value_bool;
                    Message = Localization.Get("sysmsgPlayerJoined").Replace("%playername%", entry.Ticker[2].Value_string);
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_PLAYER_LEFT:
                {
                    UserId = entry.Ticker[0].Value_i64;
                    IsProfileLocked = entry.Ticker[1].Value_bool;
                    Message = Localization.Get("sysmsgPlayerLeft").Replace("%playername%", entry.Ticker[2].Value_string);
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_PLAYER_EXPELLED:
                {
                    UserId = entry.Ticker[0].Value_i64;
                    IsProfileLocked = entry.Ticker[1].Value_bool;
                    Message = Localization.Get("sysmsgPlayerKicked").Replace("%playername%", entry.Ticker[2].Value_string);
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_NEW_LEADER:
                {
                    UserId = entry.Ticker[0].Value_i64;
                    IsProfileLocked = entry.Ticker[1].Value_bool;
                    Message = Localization.Get("sysmsgPlayerNewLeader").Replace("%playername%", entry.Ticker[2].Value_string);
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_BONUS_ACTIVATED:
                {
                    UserId = entry.Ticker[0].Value_i64;
                    IsProfileLocked = entry.Ticker[1].Value_bool;
                    // Here index 3 holds the bonus as compact-Thrift bytes, which are decoded and
                    // turned into a description for %boostername%.
                    TeamBonus bonus = Serialization.ReadCompactThrift<TeamBonus>(entry.Ticker[3].Value_binary);
                    Message = Localization.Get("sysmsgBoosterActivated").Replace("%playername%", entry.Ticker[2].Value_string).Replace("%boostername%", NDataTeamBooster.GetDescription(bonus));
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_BONUS_ENDED:
                {
                    // This notice has no user fields, so UserId stays 0 and clicking the logo does
                    // nothing.
                    TeamBonus bonus = Serialization.ReadCompactThrift<TeamBonus>(entry.Ticker[0].Value_binary);
                    Message = Localization.Get("sysmsgBoosterEnded").Replace("%boostername%", NDataTeamBooster.GetDescription(bonus));
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_EVENT_STARTED:
                {
                    TeamEventRestrictions restrictions = Serialization.ReadCompactThrift<TeamEventRestrictions>(entry.Ticker[0].Value_binary);
                    // The event is shown as its name followed by its car classes in parentheses.
                    var evtName = TeamEventIconBinding.GetTeamEventName(restrictions, settings) + " (" + TeamEventIconBinding.GetCarClasses(restrictions) + ")";
                    Message = Localization.Get("sysmsgTeamEventStarted").Replace("%eventname%", evtName).Replace("%numplayers%", entry.Ticker[1].Value_i32.ToString());
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_EVENT_STAGE_ENDED:
                {
                    TeamEventRestrictions restrictions = Serialization.ReadCompactThrift<TeamEventRestrictions>(entry.Ticker[0].Value_binary);
                    var evtName = TeamEventIconBinding.GetTeamEventName(restrictions, settings) + " (" + TeamEventIconBinding.GetCarClasses(restrictions) + ")";
                    int numStarted = entry.Ticker[2].Value_i32;
                    // When nobody started the stage, a template without counts is used. The stage
                    // number at index 1 builds the label key; for example, stage 2 gives
                    // "labelStage2".
                    if (numStarted == 0)
                    {
                        Message = LocalizationExtensions.Localize("sysmsgTeamEventDayEndedZero").Replace("%eventname%", evtName).Replace("%eventday%", LocalizationExtensions.Localize("labelStage" + entry.Ticker[1].Value_i32));
                    }
                    else
                    {
                        Message = LocalizationExtensions.Localize("sysmsgTeamEventDayEnded").Replace("%eventname%", evtName).Replace("%eventday%", LocalizationExtensions.Localize("labelStage" + entry.Ticker[1].Value_i32)).Replace("%numstarted%", entry.Ticker[2].Value_i32.ToString()).Replace("%numplayers%", entry.Ticker[3].Value_i32.ToString());
                    }
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_EVENT_ENDED:
                {
                    // In this type the user fields sit at indices 2 and 3, because 0 and 1 hold
                    // the restrictions and the team rank.
                    UserId = entry.Ticker[2].Value_i64;
                    IsProfileLocked = entry.Ticker[3].Value_bool;
                    TeamEventRestrictions restrictions = Serialization.ReadCompactThrift<TeamEventRestrictions>(entry.Ticker[0].Value_binary);
                    var evtName = TeamEventIconBinding.GetTeamEventName(restrictions, settings) + " (" + TeamEventIconBinding.GetCarClasses(restrictions) + ")";
                    int teamRank = entry.Ticker[1].Value_i32;
                    // A rank of 0 picks the shorter template, which leaves out rank, player and
                    // points.
                    if (teamRank == 0)
                    {
                        Message = Localization.Get("sysmsgTeamEventEndedZero").Replace("%eventname%", evtName);
                    }
                    else
                    {
                        Message = Localization.Get("sysmsgTeamEventEnded").Replace("%eventname%", evtName).Replace("%teamrank%", entry.Ticker[1].Value_i32.ToString()).Replace("%playername%", entry.Ticker[4].Value_string).Replace("%numpts%", entry.Ticker[5].Value_i32.ToString());
                    }
                    break;
                }
                case TickerType.TEAM_NOTIFICATION_EVENT_PLAYER_STATUS:
                {
                    UserId = entry.Ticker[0].Value_i64;
                    IsProfileLocked = entry.Ticker[1].Value_bool;
                    var playerName = entry.Ticker[2].Value_string;
                    var day = entry.Ticker[4].Value_i32;
                    int won = entry.Ticker[5].Value_i32;
                    int max = entry.Ticker[6].Value_i32;
                    int pts = entry.Ticker[7].Value_i32;
                    bool allPtsForStage = entry.Ticker[8].Value_bool;
                    bool wonEvent = entry.Ticker[9].Value_bool;
                    string msg;
                    // Worked case: won 3 of max 3 with allPtsForStage true gives an "ideal"
                    // message, the event form if wonEvent is set and otherwise the stage form. Won
                    // 2 of 3 with allPtsForStage true gives sysmsgPlayerWonEventStage, and with it
                    // false gives sysmsgPlayerLostEventStage.
                    if (won == max && allPtsForStage)
                    {
                        msg = wonEvent ? "sysmsgPlayerIdealEvent" : "sysmsgPlayerIdealEventStage";
                    }
                    else
                    {
                        msg = allPtsForStage ? "sysmsgPlayerWonEventStage" : "sysmsgPlayerLostEventStage";
                    }
        
                    Message = Localization.Get(msg)
                        .Replace("%playername%", playerName)
                        .Replace("%eventday%", day.ToString())
                        .Replace("%numpts%", pts.ToString())
                        .Replace("%wincount%", won.ToString())
                        .Replace("%maxcount%", max.ToString());
                    break;
                }
                default:
                {
                    // An unknown type keeps the initial empty Message and a UserId of 0; the
                    // warning is logged only in debug builds.
                    if (Debug.isDebugBuild) Debug.LogWarning("Unknown team chat notification: " + entry.Ticker);
                    break;
                }
            }
        }
    }

    public void OnLogoClick()
	{
		// Entries without a user, whose UserId is 0, ignore clicks.
		if (UserId > 0)
		{
		    // A hidden profile can be opened only by the player themself or by the team leader.
		    // Anyone else gets the warning at once, with no profile request.
		    if (IsProfileLocked && (UserId != Settings.Profile.Id) && (TeamLeaderId != Settings.Profile.Id))
		    {
                ShowHiddenProfileWarning(this);
		        return;
		    }

			// The delegate passed as the last argument shows the same hidden-profile warning;
			// TryToShowShortProfile decides when to call it.
			VMProfileShortPopup.TryToShowShortProfile(UserId, null, delegate
            {
                ShowHiddenProfileWarning(this);
            });
		}
	}

    private static void ShowHiddenProfileWarning(NDataTeamChatEntry member)
	{
        // Marking the entry as locked makes later clicks from other players stop at the check in
        // OnLogoClick without another request.
        member.IsProfileLocked = true;
		NDataTicker.ShowMessage("labelTickerProfileHidden");
	}

	/// <summary>
	/// Each XxxProperty getter returns the observable object that bindings attach to; the plain
	/// property with the matching name reads and writes its value.
	/// </summary>
	public Property<string> UsernameProperty
	{
		get { return privateUsernameProperty; }
	}

	public string Username
	{
		get { return UsernameProperty.GetValue(); }
		set { UsernameProperty.SetValue(value, true); }
	}

	public Property<string> MessageProperty
	{
		get { return privateMessageProperty; }
	}

	public string Message
	{
		get { return MessageProperty.GetValue(); }
		set { MessageProperty.SetValue(value, true); }
	}

	public Property<string> DateTimeProperty
	{
		get { return privateDateTimeProperty; }
	}

	public string DateTime
	{
		get { return DateTimeProperty.GetValue(); }
		set { DateTimeProperty.SetValue(value, true); }
	}

    public EZData.Property<bool> IsLeaderProperty
    {
        get { return _privateIsLeaderProperty; }
    }

    public bool IsLeader
    {
        get { return IsLeaderProperty.GetValue(); }
        set { IsLeaderProperty.SetValue(value, true); }
    }

	public Property<bool> IsProfileLockedProperty
	{
        get { return _privateIsProfileLockedProperty; }
	}

	/// <summary>
	/// Can change after construction, through ShowHiddenProfileWarning, and setting it here updates
	/// the bound property.
	/// </summary>
	public bool IsProfileLocked
	{
        get { return IsProfileLockedProperty.GetValue(); }
        set { IsProfileLockedProperty.SetValue(value, true); }
	}

    public Property<bool> IsTeamNotificationProperty
    {
        get { return _privateIsTeamNotificationProperty; }
    }

    /// <summary>
    /// True for team notices and false for player messages; it is set only in the constructor.
    /// </summary>
    public bool IsTeamNotification
    {
        get { return IsTeamNotificationProperty.GetValue(); }
        set { IsTeamNotificationProperty.SetValue(value, true); }
    }


}
