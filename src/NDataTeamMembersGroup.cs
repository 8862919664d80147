/*
 * Wraps one team event group's Thrift data in bindable EZData values. The constructor copies the
 * restrictions, stage and group ID, sets the event-group flag, then builds one NDataTeamMember per
 * member info. Each scalar lives in a Property object, and its plain accessor reads and writes
 * through that object.
 */
using UnityEngine;
using EZData;

public class NDataTeamMembersGroup : Context
{
	private readonly Property<EVTELIX.Network.Thrift.Model.TeamEventRestrictions> privateTeamEventRestrictionsProperty = new Property<EVTELIX.Network.Thrift.Model.TeamEventRestrictions>(default(EVTELIX.Network.Thrift.Model.TeamEventRestrictions));
	private readonly Property<EVTELIX.Network.Thrift.Model.TeamEventStage> privateTeamEventStageProperty = new Property<EVTELIX.Network.Thrift.Model.TeamEventStage>(EVTELIX.Network.Thrift.Model.TeamEventStage.DAY_1);
	private readonly Property<int> privateTeamEventGroupIDProperty = new Property<int>(0);
	private readonly Property<bool> privateIsEventGroupProperty = new Property<bool>(false);
	private readonly Collection<NDataTeamMember> privateMembersList = new Collection<NDataTeamMember>(false);

	public NDataTeamMembersGroup(EVTELIX.Settings settings, EVTELIX.Network.Thrift.Model.TeamEventFullInfo groupInfo, bool currentProfileIsTeamLeader, int winsTreshold)
	{
		TeamEventRestrictions = groupInfo.Restrictions;
		TeamEventStage = groupInfo.TeamEventStage;
		TeamEventGroupID = groupInfo.GroupId;
		// The flag depends only on whether the restrictions field was marked as set, not on its
		// value. It must be assigned before the loop below, because every member receives it.
		IsEventGroup = groupInfo.__isset.restrictions;
	
		// If members is unset, MembersList stays empty.
		if (groupInfo.__isset.members)
			foreach (EVTELIX.Network.Thrift.Model.TeamEventMemberFullInfo memberInfo in groupInfo.Members)
				MembersList.Add (new NDataTeamMember (settings, memberInfo, currentProfileIsTeamLeader, IsEventGroup, winsTreshold));
	}
	/// <summary>
	/// Exposes the Property object itself, so bindings can attach to it. TeamEventRestrictions
	/// below gets and sets through the same object.
	/// </summary>
	public Property<EVTELIX.Network.Thrift.Model.TeamEventRestrictions> TeamEventRestrictionsProperty
	{
		get { return this.privateTeamEventRestrictionsProperty; }
	}

	public EVTELIX.Network.Thrift.Model.TeamEventRestrictions TeamEventRestrictions
	{
		get { return this.TeamEventRestrictionsProperty.GetValue(); }
		set { this.TeamEventRestrictionsProperty.SetValue(value); }
	}
	public Property<EVTELIX.Network.Thrift.Model.TeamEventStage> TeamEventStageProperty
	{
		get { return this.privateTeamEventStageProperty; }
	}

	public EVTELIX.Network.Thrift.Model.TeamEventStage TeamEventStage
	{
		get { return this.TeamEventStageProperty.GetValue(); }
		set { this.TeamEventStageProperty.SetValue(value); }
	}
	public Property<int> TeamEventGroupIDProperty
	{
		get { return this.privateTeamEventGroupIDProperty; }
	}

	public int TeamEventGroupID
	{
		get { return this.TeamEventGroupIDProperty.GetValue(); }
		set { this.TeamEventGroupIDProperty.SetValue(value); }
	}
	public Property<bool> IsEventGroupProperty
	{
		get { return this.privateIsEventGroupProperty; }
	}

	public bool IsEventGroup
	{
		get { return this.IsEventGroupProperty.GetValue(); }
		set { this.IsEventGroupProperty.SetValue(value); }
	}
	/// <summary>
	/// Getter only: the collection instance never changes, and callers add or remove its items.
	/// </summary>
	public Collection<NDataTeamMember> MembersList
	{
		get { return this.privateMembersList; }
	}
}
