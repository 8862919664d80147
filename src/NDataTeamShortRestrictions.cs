/*
 * Holds a bindable view of a team membership restriction: a minimum car class level, an optional
 * minimum player rank shown as an icon name, and an optional minimum car points value. Each value
 * lives in a Property or VariableContext that bound views can observe, and the plain properties
 * just forward to them. Init fills everything from a TeamMemberRestriction, using its Thrift
 * __isset flags to decide whether the rank and points requirements apply.
 */
using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class NDataTeamShortRestrictions : Context
{
	#region CarClassLevel

	/// <summary>
	/// Null means no class level is known yet; Init always overwrites it with restriction.MinLevel,
	/// which may itself be null.
	/// </summary>
	private readonly Property<CarClassLevel?> privateCarClassLevelProperty = new Property<CarClassLevel?>(null);
	public Property<CarClassLevel?> CarClassLevelProperty
	{
		get
		{
			return privateCarClassLevelProperty;
		}
	}
	public CarClassLevel? CarClassLevel
	{
		get
		{
			return CarClassLevelProperty.GetValue();
		}
		set
		{
			CarClassLevelProperty.SetValue(value);
		}
	}

	#endregion

	#region IsUserRank

	private readonly Property<bool> privateIsUserRankProperty = new Property<bool>(false);
	public Property<bool> IsUserRankProperty
	{
		get
		{
			return privateIsUserRankProperty;
		}
	}
	public bool IsUserRank
	{
		get
		{
			return IsUserRankProperty.GetValue();
		}
		set
		{
			IsUserRankProperty.SetValue(value);
		}
	}

	#endregion

	#region UserRankIcon

	private readonly Property<string> privateUserRankIconProperty = new Property<string>(string.Empty);
	public Property<string> UserRankIconProperty
	{
		get
		{
			return privateUserRankIconProperty;
		}
	}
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

	#endregion

	#region CarPoints

	private readonly Property<bool> privateIsCarPointsProperty = new Property<bool>(false);
	public Property<bool> IsCarPointsProperty
	{
		get
		{
			return privateIsCarPointsProperty;
		}
	}
	public bool IsCarPoints
	{
		get
		{
			return IsCarPointsProperty.GetValue();
		}
		set
		{
			IsCarPointsProperty.SetValue(value);
		}
	}


	/// <summary>
	/// CarPoints is a nested context; Init changes the Value of the object it holds rather than
	/// replacing that object.
	/// </summary>
	private readonly VariableContext<NDataIntValue> privateCarPointsProperty = new VariableContext<NDataIntValue>(new NDataIntValue(0,0, 1000, 1.0f, "0"));
	public VariableContext<NDataIntValue> CarPointsProperty
	{
		get
		{
			return privateCarPointsProperty;
		}
	}
	public NDataIntValue CarPoints
	{
		get
		{
			return CarPointsProperty.Value;
		}
		set
		{
			CarPointsProperty.Value = value;
		}
	}

	#endregion


	public NDataTeamShortRestrictions(): base()
	{}

	public virtual void Init(EVTELIX.Settings settings, TeamMemberRestriction restriction)
	{
		CarClassLevel = restriction.MinLevel;
		// The Thrift __isset flag tells whether the optional field was sent at all, so an unset
		// league means no rank requirement.
		IsUserRank = restriction.__isset.minPlayerLeague;
		// When no rank is required, UserRankIcon is not reset and keeps whatever an earlier Init
		// left, starting from empty.
		if (IsUserRank)
		{
			UserRankIcon = LeagueLevelRating.GetUserRankIconName(restriction.MinPlayerLeague, restriction.MinPlayerLeagueLevel);
		}

		IsCarPoints = restriction.__isset.minCarPotentialRank;
		// An unset points requirement is written as 0, so a value from an earlier Init does not
		// linger.
		CarPoints.Value = IsCarPoints ? restriction.MinCarPotentialRank : 0;
	}
}
