/*
 * Holds one team event's registration data as bindable properties: the constructor keeps the join
 * and leave callbacks and fills every value through Update. Update can be called again with fresh
 * server data to refresh the same object in place. Each public value reads and writes its own
 * Property object, and the two press handlers pass the current EventId to the callbacks the owner
 * supplied.
 */
using System;
using System.Collections.Generic;
using EZData;
using EVTELIX.Network.Thrift.Model;

public class NDataTeamEvent : Context
{
	/// <summary>
	/// Receives EventId from OnJoinPressed, as OnLeave does from OnLeavePressed; both are set once
	/// in the constructor and never replaced.
	/// </summary>
	protected readonly Action<int> OnJoin;
	protected readonly Action<int> OnLeave;

	/// <summary>
	/// Backing stores for the public values further down; each holds the shown default only until
	/// the constructor's Update call overwrites it, except LockMessage, which Update writes only
	/// for a locked event.
	/// </summary>
	private readonly Property<int>						privateEventIdProperty		= new Property<int>(0);
	private readonly Property<bool>						privateLockedProperty		= new Property<bool>(false);
	private readonly Property<string>					privateLockMessageProperty	= new Property<string>(string.Empty);
	private readonly Property<string>					privateEventNameProperty	= new Property<string>(string.Empty);
	private readonly Property<string>					privateDistanceProperty		= new Property<string>(string.Empty);
	private readonly Property<int>						privateParticipantsProperty	= new Property<int>(0);
	private readonly Property<int>						privateTeamMembersProperty	= new Property<int>(0);
	private readonly Property<List<CarClassTier>>		privateRequireClassesProperty	= new Property<List<CarClassTier>>(null);
	private readonly Property<int>						privateRequireCarIdProperty	= new Property<int>(0);
	private readonly Property<bool>						privateIsRegisteredProperty	= new Property<bool>(false);

	public NDataTeamEvent(TeamEventRegistrationInfo info, bool eventStarted, GameEventManager gameEventManager, Action<int> onJoin, Action<int> onLeave)
	{
		OnJoin = onJoin;
		OnLeave = onLeave;

		// Update runs after both callbacks are stored, so every value is filled before the object
		// is handed back.
		Update(info, eventStarted, gameEventManager);
	}

	public void Update(TeamEventRegistrationInfo info, bool eventStarted, GameEventManager gameEventManager)
	{
		EventId = info.Id;
		// An id of 0 marks the event as locked, e.g. info.Id = 0 gives Locked true and a lock
		// message below, while any other id gives Locked false.
		Locked = EventId.Equals(0);
		EventName = gameEventManager.GetTeamEventName(info.Restrictions);
		Distance = info.Distance.ToString().Localize().ToTitleCase();
		Participants = info.Users;
		TeamMembers = info.TeamMembers;
		IsRegistered = info.Registered;

		// Both requirements are reset first so that restrictions missing from this update do not
		// keep values from an earlier call; 0 and null stand for nothing sent.
		RequireClasses = null;
		RequireCarId = 0;
		if (info.__isset.restrictions)
		{
			if (info.Restrictions.__isset.carModel)
			{
				RequireCarId = info.Restrictions.CarModel;
			}

			if (info.Restrictions.__isset.carClassTiers)
			{
				// A new list is built so later changes to the server's list object do not alter
				// this property's list.
				RequireClasses = new List<CarClassTier>(info.Restrictions.CarClassTiers);
			}
		}

		// LockMessage is written only when locked, so an unlocked event keeps whatever text it
		// held before. "labelNoTeamMemberInEvent" is chosen when the event has started and
		// TeamMembers is 0, e.g. eventStarted true with 0 members; any other locked case, such as
		// eventStarted false, gets "labelRankNotHighEnough".
		if (Locked)
		{
			LockMessage	= (eventStarted && TeamMembers == 0) ? "labelNoTeamMemberInEvent" : "labelRankNotHighEnough";
		}
	}

	/// <summary>
	/// Reads EventId at press time, so a later Update changes which id the callback receives.
	/// </summary>
	public void OnJoinPressed()
	{
		OnJoin.Invoke(EventId);
	}

	public void OnLeavePressed()
	{
		OnLeave.Invoke(EventId);
	}

	public Property<int>	EventIdProperty	{ get { return privateEventIdProperty; } }
	public int EventId
	{
		get
		{
			return EventIdProperty.GetValue();
		}
		set
		{
			EventIdProperty.SetValue(value);
		}
	}

	public Property<bool>	LockedProperty	{ get { return privateLockedProperty; } }
	public bool Locked
	{
		get
		{
			return LockedProperty.GetValue();
		}
		set
		{
			LockedProperty.SetValue(value);
		}
	}

	public Property<string>	LockMessageProperty	{ get { return privateLockMessageProperty; } }
	public string LockMessage
	{
		get
		{
			return LockMessageProperty.GetValue();
		}
		set
		{
			LockMessageProperty.SetValue(value);
		}
	}

	public Property<string>	EventNameProperty	{ get { return privateEventNameProperty; } }
	public string EventName
	{
		get
		{
			return EventNameProperty.GetValue();
		}
		set
		{
			EventNameProperty.SetValue(value);
		}
	}

	public Property<string>	DistanceProperty	{ get { return privateDistanceProperty; } }
	public string Distance
	{
		get
		{
			return DistanceProperty.GetValue();
		}
		set
		{
			DistanceProperty.SetValue(value);
		}
	}

	public Property<int>	ParticipantsProperty	{ get { return privateParticipantsProperty; } }
	public int Participants
	{
		get
		{
			return ParticipantsProperty.GetValue();
		}
		set
		{
			ParticipantsProperty.SetValue(value);
		}
	}

	public Property<int>	TeamMembersProperty	{ get { return privateTeamMembersProperty; } }
	public int TeamMembers
	{
		get
		{
			return TeamMembersProperty.GetValue();
		}
		set
		{
			TeamMembersProperty.SetValue(value);
		}
	}

	public Property<List<CarClassTier>>	RequireClassesProperty	{ get { return privateRequireClassesProperty; } }
	public List<CarClassTier> RequireClasses
	{
		get
		{
			return RequireClassesProperty.GetValue();
		}

		set
		{
			RequireClassesProperty.SetValue(value);
		}
	}

	public Property<int>	RequireCarIdProperty	{ get { return privateRequireCarIdProperty; } }
	public int RequireCarId
	{
		get
		{
			return RequireCarIdProperty.GetValue();
		}
		set
		{
			RequireCarIdProperty.SetValue(value);
		}
	}

	public Property<bool>	IsRegisteredProperty	{ get { return privateIsRegisteredProperty; } }
	public bool IsRegistered
	{
		get
		{
			return IsRegisteredProperty.GetValue();
		}
		set
		{
			IsRegisteredProperty.SetValue(value);
		}
	}
}
