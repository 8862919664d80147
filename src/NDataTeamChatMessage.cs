/*
 * Wraps one team chat message from the network model as an EZData context whose bindable
 * properties drive a chat row in the UI. The constructor copies and formats the message fields
 * once. It upper-cases the username, converts the timestamp to local time split over two lines,
 * and sets the leader flag by comparing the author with the given leader id. Each value is exposed
 * both as a Property for bindings and as a plain property whose setter dispatches change events. A
 * logo click hands this instance to the callback supplied at construction.
 */
using System;

using EZData;

using EVTELIX.Network.Thrift.Model;

using UnityEngine;

public class NDataTeamChatMessage : Context
{
	public readonly TeamChatMessage MessageData;

	/// <summary>
	/// Starts as an empty string so bindings never read null before the constructor fills it.
	/// </summary>
	readonly Property<string> privateUsernameProperty = new Property<string>(string.Empty);
	readonly Property<string> privateMessageProperty = new Property<string>(string.Empty);
	readonly Property<string> privateDateTimeProperty = new Property<string>(string.Empty);
	readonly Property<bool> _privateIsLeaderProperty = new Property<bool>();
	readonly Property<bool> _privateIsProfileLockedProperty = new Property<bool>();
	/// <summary>
	/// May be null, in which case OnLogoClick does nothing.
	/// </summary>
	private Action<NDataTeamChatMessage> onLogoClickHandler;

	public NDataTeamChatMessage(TeamChatMessage messageData, long leaderId, Action<NDataTeamChatMessage> onLogoClick)
	{
		onLogoClickHandler = onLogoClick;

		UserId = messageData.UserId;

		MessageData = messageData;
		// ToUpper uses the current culture and throws if the message carries a null username.
		Username = MessageData.Username.ToUpper();
		Message = MessageData.Message;
		DateTime dt = DateUtils.FromUnixTimestamp(MessageData.Timestamp).ToLocalTime();
		// Quoted separators stay literal in every culture, and the newline puts the date above the
		// time.
		DateTime = dt.ToString("dd'.'MM'.'yyyy\nHH':'mm':'ss");
		// A leaderId that matches no author leaves every message unmarked.
		IsLeader = messageData.UserId == leaderId;

		// Shows the profile as locked when the author's profile is hidden.
		IsProfileLocked = messageData.HiddenProfile;
	}

	public long UserId { get; private set; }

	public void OnLogoClick()
	{
		if (onLogoClickHandler != null) onLogoClickHandler.FireEvent(this);
	}

	public Property<string> UsernameProperty
	{
		get { return privateUsernameProperty; }
	}

	public string Username
	{
		get { return UsernameProperty.GetValue(); }
		set { UsernameProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}
	
	public Property<string> MessageProperty
	{
		get { return privateMessageProperty; }
	}
	
	public string Message
	{
		get { return MessageProperty.GetValue(); }
		set { MessageProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}

	public Property<string> DateTimeProperty
	{
		get { return privateDateTimeProperty; }
	}
	
	public string DateTime
	{
		get { return DateTimeProperty.GetValue(); }
		set { DateTimeProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}

	public Property<bool> IsLeaderProperty
	{
		get { return _privateIsLeaderProperty; }
	}
	
	public bool IsLeader
	{
		get { return IsLeaderProperty.GetValue(); }
		set { IsLeaderProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}

	public Property<bool> IsProfileLockedProperty
	{
		get { return _privateIsProfileLockedProperty; }
	}

	public bool IsProfileLocked
	{
		get { return IsProfileLockedProperty.GetValue(); }
		set { IsProfileLockedProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}
}
