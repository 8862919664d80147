/// <summary>
/// What the crew screen shows of a crew member. Held in NDataCrewMember.State as an int, so Locked
/// and Unlocked take the values of NDataCrewMember.NDataCrewMemberState that mean the same; Busy
/// (work running) and Complete (results waiting) are the mechanic's.
/// </summary>
public enum CrewMemberState
{
	Locked = NDataCrewMember.NDataCrewMemberState.Locked,
	Unlocked = NDataCrewMember.NDataCrewMemberState.AvailableGreen,
	Busy = NDataCrewMember.NDataCrewMemberState.AvailableBlack,
	Complete
}
