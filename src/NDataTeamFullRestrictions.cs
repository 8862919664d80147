/*
 * Holds the full set of team-member restrictions as bindable values, translating between the
 * server's TeamMemberRestriction and small integer indices into CarClassLevelsMap and RanksMap.
 * Init reads a restriction into those indices, and GetRestriction turns the current indices back
 * into a new restriction object. The setters for the index values recompute their dependent
 * display values: localized names, the street-tier flag and the rank icon. Every write, including
 * those from RestoreState and Reset, therefore keeps those values in step. A value of -1 marks a
 * selection as unset throughout. StoreState and RestoreState let the current selections be
 * snapshotted and later put back.
 */
using EVTELIX.Extensions;

public class NDataTeamFullRestrictions : NDataTeamShortRestrictions
{
	/// <summary>
	/// Snapshot written by StoreState and read by RestoreState; it holds the raw selections only,
	/// not the derived names or icon.
	/// </summary>
	private TeamFullRestrictions storedState;

	/// <summary>
	/// Each value lives in an EZData.Property exposed through a matching ...Property getter, and
	/// the plain C# property reads and writes through it; -1 here means no team type chosen yet.
	/// </summary>
	private readonly EZData.Property<int> privateTeamTypeProperty = new EZData.Property<int>(-1);

	private readonly EZData.Property<string> privateTeamTypeNameProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<int> privateTeamStyleProperty = new EZData.Property<int>(-1);

	private readonly EZData.Property<string> privateTeamStyleNameProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<int> privateUserClassProperty = new EZData.Property<int>(-1);

	private readonly EZData.Property<string> privateUserClassNameProperty = new EZData.Property<string>(string.Empty);

	/// <summary>
	/// Starts true, which matches what the UserClass setter assigns when no class is selected.
	/// </summary>
	private readonly EZData.Property<bool> privateIsCarTierStreetProperty = new EZData.Property<bool>(true);

	private readonly EZData.Property<int> privateUserRankProperty = new EZData.Property<int>(-1);

	/// <summary>
	/// Array order defines the UserClass index: position 0 is D and position 8 is S1, so UserClass
	/// 3 means B1. Reordering entries changes what Init stores and what GetRestriction sends for
	/// the same index.
	/// </summary>
	public static readonly EVTELIX.Network.Thrift.Model.CarClassLevel[] CarClassLevelsMap = new EVTELIX.Network.Thrift.Model.CarClassLevel[]
	{
		EVTELIX.Network.Thrift.Model.CarClassLevel.D,
		EVTELIX.Network.Thrift.Model.CarClassLevel.C,
		EVTELIX.Network.Thrift.Model.CarClassLevel.B,
		EVTELIX.Network.Thrift.Model.CarClassLevel.B1,
		EVTELIX.Network.Thrift.Model.CarClassLevel.A_A1,
		EVTELIX.Network.Thrift.Model.CarClassLevel.D_C,
		EVTELIX.Network.Thrift.Model.CarClassLevel.B_B1,
		EVTELIX.Network.Thrift.Model.CarClassLevel.A_A1_S,
		EVTELIX.Network.Thrift.Model.CarClassLevel.S1
	};

	/// <summary>
	/// Array order defines the UserRank index across 13 league/level pairs, from bronze level one
	/// at 0 to black level one at 12; for example, UserRank 4 is silver level two.
	/// </summary>
	public static readonly System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>[] RanksMap = new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>[]
	{
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.BRONZE, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.ONE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.BRONZE, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.TWO),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.BRONZE, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.THREE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.SILVER, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.ONE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.SILVER, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.TWO),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.SILVER, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.THREE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.GOLD, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.ONE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.GOLD, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.TWO),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.GOLD, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.THREE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.DIAMOND, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.ONE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.DIAMOND, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.TWO),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.DIAMOND, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.THREE),
		new System.Collections.Generic.KeyValuePair<EVTELIX.Network.Thrift.Model.PlayerLeague, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel>(EVTELIX.Network.Thrift.Model.PlayerLeague.BLACK, EVTELIX.Network.Thrift.Model.PlayerLeagueLevel.ONE)
	};

	public void Init(EVTELIX.Settings settings, EVTELIX.Network.Thrift.Model.TeamType type, EVTELIX.Network.Thrift.Model.TeamStyle style, EVTELIX.Network.Thrift.Model.TeamMemberRestriction restriction)
	{
		// The type and style enums are folded into indices: a zero enum value gives 0, CLOSED or
		// GENERAL gives 1, and any other value gives 2.
		TeamType = (type == 0) ? 0 : ((type == EVTELIX.Network.Thrift.Model.TeamType.CLOSED) ? 1 : 2);
		TeamStyle = (style == 0) ? 0 : ((style == EVTELIX.Network.Thrift.Model.TeamStyle.GENERAL) ? 1 : 2);
		Init(settings, restriction);
		// The minimum class and the league/level pair are looked up by position in the two maps;
		// an index outside a map's range is treated by the setters as no selection.
		UserClass = CarClassLevelsMap.IndexOf(restriction.MinLevel);
		UserRank = RanksMap.IndexOf(restriction.MinPlayerLeague, restriction.MinPlayerLeagueLevel);
		CarPoints.Value = restriction.MinCarPotentialRank;
		Init(settings, restriction);
	}

	/// <summary>
	/// Captures the six raw selections; CarClassLevel, the names and the icon are not saved,
	/// because the setters rebuild them on restore.
	/// </summary>
	public void StoreState()
	{
		storedState.TeamType = TeamType;
		storedState.TeamStyle = TeamStyle;
		storedState.UserClass = UserClass;
		storedState.IsCarTierStreet = IsCarTierStreet;
		storedState.UserRank = UserRank;
		storedState.CarPoints = CarPoints.Value;
	}

	/// <summary>
	/// Writes the values back through the public setters, so each assignment re-derives its names
	/// and icon just as a user edit would. UserClass is restored before IsCarTierStreet, so the
	/// stored flag overrides the one the class setter computes.
	/// </summary>
	public void RestoreState()
	{
		TeamType = storedState.TeamType;
		TeamStyle = storedState.TeamStyle;
		UserClass = storedState.UserClass;
		IsCarTierStreet = storedState.IsCarTierStreet;
		UserRank = storedState.UserRank;
		CarPoints.Value = storedState.CarPoints;
	}

	public EZData.Property<int> TeamTypeProperty => privateTeamTypeProperty;

	public int TeamType
	{
		get
		{
			return TeamTypeProperty.GetValue();
		}
		set
		{
			TeamTypeProperty.SetValue(value);
			// The name is refreshed on every write. For -1, GetTeamType falls back to enum value
			// 0, so the name shows that value's localization rather than being cleared.
			TeamTypeName = GetTeamType().Localize();
		}
	}

	public EZData.Property<string> TeamTypeNameProperty => privateTeamTypeNameProperty;

	public string TeamTypeName
	{
		get
		{
			return TeamTypeNameProperty.GetValue();
		}
		set
		{
			TeamTypeNameProperty.SetValue(value);
		}
	}

	public EZData.Property<int> TeamStyleProperty => privateTeamStyleProperty;

	public int TeamStyle
	{
		get
		{
			return TeamStyleProperty.GetValue();
		}
		set
		{
			TeamStyleProperty.SetValue(value);
			TeamStyleName = GetTeamStyle().Localize();
		}
	}

	public EZData.Property<string> TeamStyleNameProperty => privateTeamStyleNameProperty;

	public string TeamStyleName
	{
		get
		{
			return TeamStyleNameProperty.GetValue();
		}
		set
		{
			TeamStyleNameProperty.SetValue(value);
		}
	}

	public EZData.Property<int> UserClassProperty => privateUserClassProperty;

	public int UserClass
	{
		get
		{
			return UserClassProperty.GetValue();
		}
		set
		{
			UserClassProperty.SetValue(value);
			// The range check also catches the -1 that means unset. For example, 2 selects B, and
			// its tier decides the street flag; -1 or 9 clears CarClassLevel, shows "-" and sets
			// the flag to true.
			if (UserClass >= 0 && UserClass < CarClassLevelsMap.Length)
			{
				CarClassLevel = CarClassLevelsMap[UserClass];
				UserClassName = CarClassLevelsMap[UserClass].Localize();
				EVTELIX.Network.Thrift.Model.Tier tier = CarClassLevelsMap[UserClass].GetTier();
				IsCarTierStreet = (tier == EVTELIX.Network.Thrift.Model.Tier.STREET);
			}
			else
			{
				CarClassLevel = null;
				UserClassName = "-";
				IsCarTierStreet = true;
			}
		}
	}

	public EZData.Property<string> UserClassNameProperty => privateUserClassNameProperty;

	public string UserClassName
	{
		get
		{
			return UserClassNameProperty.GetValue();
		}
		set
		{
			UserClassNameProperty.SetValue(value);
		}
	}

	public EZData.Property<bool> IsCarTierStreetProperty => privateIsCarTierStreetProperty;

	public bool IsCarTierStreet
	{
		get
		{
			return IsCarTierStreetProperty.GetValue();
		}
		set
		{
			IsCarTierStreetProperty.SetValue(value);
		}
	}

	public EZData.Property<int> UserRankProperty => privateUserRankProperty;

	public int UserRank
	{
		get
		{
			return UserRankProperty.GetValue();
		}
		set
		{
			UserRankProperty.SetValue(value);
			// An out-of-range index, including -1, leaves UserRankIcon as it was.
			if (UserRank >= 0 && UserRank < RanksMap.Length)
			{
				EVTELIX.Network.Thrift.Model.PlayerLeague playerLeague = RanksMap[UserRank].Key;
				EVTELIX.Network.Thrift.Model.PlayerLeagueLevel playerLeagueLevel = RanksMap[UserRank].Value;
				UserRankIcon = EVTELIX.Network.Thrift.Model.LeagueLevelRating.GetUserRankIconName(playerLeague, playerLeagueLevel);
			}
		}
	}

	/// <summary>
	/// True once a team type index has been chosen; Reset makes it false again.
	/// </summary>
	public bool IsTeamTypeSet => TeamType >= 0;

	public bool IsTeamStyleSet => TeamStyle >= 0;

	public EVTELIX.Network.Thrift.Model.TeamType GetTeamType()
	{
		// The stored index is cast straight back to the enum, with any negative value clamped to
		// 0.
		return (EVTELIX.Network.Thrift.Model.TeamType)((TeamType >= 0) ? TeamType : 0);
	}

	public EVTELIX.Network.Thrift.Model.TeamStyle GetTeamStyle()
	{
		return (EVTELIX.Network.Thrift.Model.TeamStyle)((TeamStyle >= 0) ? TeamStyle : 0);
	}

	/// <summary>
	/// Builds a fresh restriction from the current selections. In Thrift-generated C#, assigning a
	/// field marks it as set, so only the values written here are sent. League and level are
	/// written only when both the class and rank indices are in range, so an unset class also
	/// leaves the rank out.
	/// </summary>
	public EVTELIX.Network.Thrift.Model.TeamMemberRestriction GetRestriction()
	{
		EVTELIX.Network.Thrift.Model.TeamMemberRestriction teamMemberRestriction = new EVTELIX.Network.Thrift.Model.TeamMemberRestriction();
		if (UserClass >= 0 && UserClass < CarClassLevelsMap.Length)
		{
			teamMemberRestriction.MinLevel = CarClassLevelsMap[UserClass];
			if (UserRank >= 0 && UserRank < RanksMap.Length)
			{
				teamMemberRestriction.MinPlayerLeague = RanksMap[UserRank].Key;
				teamMemberRestriction.MinPlayerLeagueLevel = RanksMap[UserRank].Value;
			}
		}
		else
		{
			teamMemberRestriction.__isset.minLevel = false;
		}
		// -1 means no car-points minimum and leaves the field unset; 0 and above are sent as
		// given.
		if (CarPoints.Value > -1)
		{
			teamMemberRestriction.MinCarPotentialRank = CarPoints.Value;
		}
		else
		{
			teamMemberRestriction.__isset.minCarPotentialRank = false;
		}
		return teamMemberRestriction;
	}

	/// <summary>
	/// Every assignment goes through a setter. Afterwards the class name shows "-", the street flag
	/// is true, IsTeamTypeSet and IsTeamStyleSet are false, and CarPoints is -1. UserRankIcon keeps
	/// its last value because the rank setter ignores -1.
	/// </summary>
	public void Reset()
	{
		CarPoints.Value = -1;
		TeamStyle = -1;
		TeamType = -1;
		UserRank = -1;
		UserClass = -1;
	}
}
