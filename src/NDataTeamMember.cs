/*
 * Turns one team member record into bindable display values for a roster row: role flags, name,
 * license class, rank icon, team points, win/loss text and colour, and profile lock. One
 * constructor takes event information that wraps the member; the other takes a plain member with
 * no event data. Both then run Update once, which treats a missing MemberInfo as zero points, wins
 * and losses. Event-specific text appears only when isEventGroup is true; otherwise placeholder
 * dashes are shown.
 */
using UnityEngine;

public class NDataTeamMember : EZData.Context
{
	/// <summary>
	/// Null when the instance was built from a plain TeamMember; Update checks for this before each
	/// read.
	/// </summary>
	public readonly EVTELIX.Network.Thrift.Model.TeamEventMemberFullInfo MemberInfo;

	public readonly EVTELIX.Network.Thrift.Model.TeamMember Member;

	private readonly EZData.Property<bool> _privateIsProfileLockedProperty = new EZData.Property<bool>(false);

	private readonly EZData.Property<bool> privateIsCandidateProperty = new EZData.Property<bool>(false);

	private readonly EZData.Property<bool> privateIsLeaderProperty = new EZData.Property<bool>(false);

	private readonly EZData.Property<string> privateMemberNameProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel> privateLicenseCarClassLevelProperty = new EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel>(EVTELIX.Network.Thrift.Model.CarClassLevel.D);

	private readonly EZData.Property<string> privateUserRankIconProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<int> privateTeamPointsInEventProperty = new EZData.Property<int>(0);

	private readonly EZData.Property<int> privateTeamPointsTotalProperty = new EZData.Property<int>(0);

	private readonly EZData.Property<int> privateWinsCountProperty = new EZData.Property<int>(0);

	private readonly EZData.Property<int> privateLossCountProperty = new EZData.Property<int>(0);

	private readonly EZData.Property<bool> privateIsRetiredProperty = new EZData.Property<bool>(false);

	private readonly EZData.Property<string> privateWinLossStringProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<UnityEngine.Color> privateWinLossColorProperty = new EZData.Property<UnityEngine.Color>(UnityEngine.Color.white);

	private readonly EZData.Property<string> privateTeamPointsStringProperty = new EZData.Property<string>(string.Empty);

	public NDataTeamMember(EVTELIX.Settings settings, EVTELIX.Network.Thrift.Model.TeamEventMemberFullInfo teamMemberFullInfo, bool currentProfileIsTeamLeader, bool isEventGroup, int winsTreshold)
	{
		MemberInfo = teamMemberFullInfo;
		// Member is taken from inside the event record, so both constructors leave Member set.
		Member = MemberInfo.Member;
		Update(currentProfileIsTeamLeader, isEventGroup, winsTreshold);
	}

	public NDataTeamMember(EVTELIX.Settings settings, EVTELIX.Network.Thrift.Model.TeamMember teamMember, bool currentProfileIsTeamLeader, bool isEventGroup, int winsTreshold)
	{
		Member = teamMember;
		Update(currentProfileIsTeamLeader, isEventGroup, winsTreshold);
	}

	/// <summary>
	/// Called only from the constructors, so every value is computed once and not refreshed
	/// afterwards.
	/// </summary>
	private void Update(bool currentProfileIsTeamLeader, bool isEventGroup, int winsTreshold)
	{
		IsCandidate = (Member.TeamPosition == EVTELIX.Network.Thrift.Model.TeamPosition.CANDIDATE);
		IsLeader = (Member.TeamPosition == EVTELIX.Network.Thrift.Model.TeamPosition.LEADER);
		MemberName = Member.Username;
		LicenseCarClassLevel = Member.Level;
		// Members without a rating get the icon of the initial rating.
		UserRankIcon = ((Member.LeagueLevelRating == null) ? EVTELIX.Network.Thrift.Model.LeagueLevelRating.Initial().IconName : Member.LeagueLevelRating.IconName);
		TeamPointsInEvent = ((MemberInfo == null) ? 0 : MemberInfo.Points);
		TeamPointsTotal = Member.BonusPoints;
		// Example: in an event group with 35 event points and 120 bonus points this gives "35 /
		// 120"; without event data it gives "-- / 120". The "0" format prints no decimal places.
		if (isEventGroup && MemberInfo != null)
		{
			TeamPointsString = $"{MemberInfo.Points:0} / {TeamPointsTotal}";
		}
		else
		{
			TeamPointsString = "-- / " + TeamPointsTotal;
		}
		WinsCount = ((MemberInfo == null) ? 0 : MemberInfo.Win);
		LossCount = ((MemberInfo == null) ? 0 : MemberInfo.Loss);
		// Retired means an event record exists, but the server sent neither a win count nor a loss
		// count.
		IsRetired = (isEventGroup && MemberInfo != null && !MemberInfo.__isset.win && !MemberInfo.__isset.loss);
		WinLossString = "-- | --";
		// Outside an event group, or for a retired member, the text stays "-- | --" and the colour
		// keeps its initial white. In an event group with no MemberInfo, IsRetired is false, so "0
		// | 0" is shown.
		if (isEventGroup && !IsRetired)
		{
			WinLossString = $"{WinsCount} | {LossCount}";
			WinLossColor = UnityEngine.Color.white;
			// Wins are checked first, so reaching the threshold takes priority over any loss
			// count. Example with winsTreshold 6: 6 wins is green; 3 wins and 5 losses is red,
			// since 5 > 10 - 6 = 4; 3 wins and 4 losses stays white.
			if (WinsCount >= winsTreshold)
			{
				WinLossColor = UnityEngine.Color.green;
			}
			else if (LossCount > 10 - winsTreshold)
			{
				WinLossColor = UnityEngine.Color.red;
			}
		}
		// A hidden profile is locked for every viewer except a team leader.
		IsProfileLocked = (Member.HiddenProfile && !currentProfileIsTeamLeader);
	}

	public EZData.Property<bool> IsProfileLockedProperty => _privateIsProfileLockedProperty;

	public bool IsProfileLocked
	{
		get
		{
			return IsProfileLockedProperty.GetValue();
		}
		set
		{
			IsProfileLockedProperty.SetValue(value);
		}
	}

	public EZData.Property<bool> IsCandidateProperty => privateIsCandidateProperty;

	public bool IsCandidate
	{
		get
		{
			return IsCandidateProperty.GetValue();
		}
		set
		{
			IsCandidateProperty.SetValue(value);
		}
	}

	public EZData.Property<bool> IsLeaderProperty => privateIsLeaderProperty;

	public bool IsLeader
	{
		get
		{
			return IsLeaderProperty.GetValue();
		}
		set
		{
			IsLeaderProperty.SetValue(value);
		}
	}

	public EZData.Property<string> MemberNameProperty => privateMemberNameProperty;

	public string MemberName
	{
		get
		{
			return MemberNameProperty.GetValue();
		}
		set
		{
			MemberNameProperty.SetValue(value);
		}
	}

	public EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel> LicenseCarClassLevelProperty => privateLicenseCarClassLevelProperty;

	public EVTELIX.Network.Thrift.Model.CarClassLevel LicenseCarClassLevel
	{
		get
		{
			return LicenseCarClassLevelProperty.GetValue();
		}
		set
		{
			LicenseCarClassLevelProperty.SetValue(value);
		}
	}

	public EZData.Property<string> UserRankIconProperty => privateUserRankIconProperty;

	public string UserRankIcon
	{
		get
		{
			return UserRankIconProperty.GetValue();
		}
		set
		{
			UserRankIconProperty.SetValue(value);
		}
	}

	public EZData.Property<int> TeamPointsInEventProperty => privateTeamPointsInEventProperty;

	public int TeamPointsInEvent
	{
		get
		{
			return TeamPointsInEventProperty.GetValue();
		}
		set
		{
			TeamPointsInEventProperty.SetValue(value);
		}
	}

	public EZData.Property<int> TeamPointsTotalProperty => privateTeamPointsTotalProperty;

	public int TeamPointsTotal
	{
		get
		{
			return TeamPointsTotalProperty.GetValue();
		}
		set
		{
			TeamPointsTotalProperty.SetValue(value);
		}
	}

	public EZData.Property<int> WinsCountProperty => privateWinsCountProperty;

	public int WinsCount
	{
		get
		{
			return WinsCountProperty.GetValue();
		}
		set
		{
			WinsCountProperty.SetValue(value);
		}
	}

	public EZData.Property<int> LossCountProperty => privateLossCountProperty;

	public int LossCount
	{
		get
		{
			return LossCountProperty.GetValue();
		}
		set
		{
			LossCountProperty.SetValue(value);
		}
	}

	public EZData.Property<bool> IsRetiredProperty => privateIsRetiredProperty;

	public bool IsRetired
	{
		get
		{
			return IsRetiredProperty.GetValue();
		}
		set
		{
			IsRetiredProperty.SetValue(value);
		}
	}

	public EZData.Property<string> WinLossStringProperty => privateWinLossStringProperty;

	public string WinLossString
	{
		get
		{
			return WinLossStringProperty.GetValue();
		}
		set
		{
			WinLossStringProperty.SetValue(value);
		}
	}

	public EZData.Property<UnityEngine.Color> WinLossColorProperty => privateWinLossColorProperty;

	public UnityEngine.Color WinLossColor
	{
		get
		{
			return WinLossColorProperty.GetValue();
		}
		set
		{
			WinLossColorProperty.SetValue(value);
		}
	}

	public EZData.Property<string> TeamPointsStringProperty => privateTeamPointsStringProperty;

	public string TeamPointsString
	{
		get
		{
			return TeamPointsStringProperty.GetValue();
		}
		set
		{
			TeamPointsStringProperty.SetValue(value);
		}
	}
}
