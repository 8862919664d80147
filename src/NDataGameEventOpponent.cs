/// <summary>
/// Holds one opponent's display data for a game event as bindable EZData properties, so views bound
/// to the exposed property objects can follow changes. Each value lives in a private readonly
/// property field created with a start value. A public ...Property getter hands out that field for
/// binding, and a plain getter and setter pair reads it with GetValue and writes it with
/// SetValue(value, true). The class has no logic beyond these fields, and no order of calls is
/// needed. Awards differs: it is a VariableContext holding a nested NDataRaceAwards, read and
/// replaced through its Value member.
/// </summary>
public class NDataGameEventOpponent : EZData.Context
{
	/// <summary>
	/// Both pass flags start false. Nothing in this class keeps them exclusive, so win and lose can
	/// both be true at once.
	/// </summary>
	private readonly EZData.Property<bool> privatePassedWinProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<bool> privatePassedLoseProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privatePositionProperty = new EZData.Property<int>(0);
	/// <summary>
	/// The string fields start as string.Empty rather than null, so bound text reads as empty until
	/// set.
	/// </summary>
	private readonly EZData.Property<string> privateNameProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateTeamNameProperty = new EZData.Property<string>(string.Empty);
	/// <summary>
	/// The logo has no start value argument, unlike its neighbours, so Logo begins at the
	/// property's parameterless default.
	/// </summary>
	private readonly EZData.Property<TeamLogoTextured> privateLogoProperty = new EZData.Property<TeamLogoTextured>();
	private readonly EZData.Property<string> privateClanLogoProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateCarNameProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateRankIconProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateCountryIconProperty = new EZData.Property<string>(string.Empty);
	/// <summary>
	/// The ladder position is kept as a string, so callers format it before setting. The ladder
	/// time below is an int that starts at 0.
	/// </summary>
	private readonly EZData.Property<string> privateRatingLadderPositionProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<int> privateRatingLadderTimeMsProperty = new EZData.Property<int>(0);
	/// <summary>
	/// Starts with a fresh NDataRaceAwards, so Awards is non-null until a caller assigns null.
	/// </summary>
	private readonly EZData.VariableContext<NDataRaceAwards> privateAwardsProperty = new EZData.VariableContext<NDataRaceAwards>(new NDataRaceAwards());

	public EZData.Property<bool> PassedWinProperty
	{
		get
		{
			return this.privatePassedWinProperty;
		}
	}

	public bool PassedWin
	{
		get
		{
			// Reads go through the public PassedWinProperty getter rather than the field, and
			// every accessor pair below follows the same pattern.
			return this.PassedWinProperty.GetValue();
		}
		set
		{
			// Every setter in this class passes true as the second SetValue argument. A new field
			// should do the same so it behaves like the rest for bound views.
			this.PassedWinProperty.SetValue(value, true);
		}
	}

	public EZData.Property<bool> PassedLoseProperty
	{
		get
		{
			return this.privatePassedLoseProperty;
		}
	}

	public bool PassedLose
	{
		get
		{
			return this.PassedLoseProperty.GetValue();
		}
		set
		{
			this.PassedLoseProperty.SetValue(value, true);
		}
	}

	public EZData.Property<int> PositionProperty
	{
		get
		{
			return this.privatePositionProperty;
		}
	}

	public int Position
	{
		get
		{
			return this.PositionProperty.GetValue();
		}
		set
		{
			this.PositionProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> NameProperty
	{
		get
		{
			return this.privateNameProperty;
		}
	}

	public string Name
	{
		get
		{
			return this.NameProperty.GetValue();
		}
		set
		{
			this.NameProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> TeamNameProperty
	{
		get
		{
			return this.privateTeamNameProperty;
		}
	}

	public string TeamName
	{
		get
		{
			return this.TeamNameProperty.GetValue();
		}
		set
		{
			this.TeamNameProperty.SetValue(value, true);
		}
	}

	public EZData.Property<TeamLogoTextured> LogoProperty
	{
		get
		{
			return this.privateLogoProperty;
		}
	}

	public TeamLogoTextured Logo
	{
		get
		{
			return this.LogoProperty.GetValue();
		}
		set
		{
			this.LogoProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> ClanLogoProperty
	{
		get
		{
			return this.privateClanLogoProperty;
		}
	}

	public string ClanLogo
	{
		get
		{
			return this.ClanLogoProperty.GetValue();
		}
		set
		{
			this.ClanLogoProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> CarNameProperty
	{
		get
		{
			return this.privateCarNameProperty;
		}
	}

	public string CarName
	{
		get
		{
			return this.CarNameProperty.GetValue();
		}
		set
		{
			this.CarNameProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> RankIconProperty
	{
		get
		{
			return this.privateRankIconProperty;
		}
	}

	public string RankIcon
	{
		get
		{
			return this.RankIconProperty.GetValue();
		}
		set
		{
			this.RankIconProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> CountryIconProperty
	{
		get
		{
			return this.privateCountryIconProperty;
		}
	}

	public string CountryIcon
	{
		get
		{
			return this.CountryIconProperty.GetValue();
		}
		set
		{
			this.CountryIconProperty.SetValue(value, true);
		}
	}

	public EZData.Property<string> RatingLadderPositionProperty
	{
		get
		{
			return this.privateRatingLadderPositionProperty;
		}
	}

	public string RatingLadderPosition
	{
		get
		{
			return this.RatingLadderPositionProperty.GetValue();
		}
		set
		{
			this.RatingLadderPositionProperty.SetValue(value, true);
		}
	}

	public EZData.Property<int> RatingLadderTimeMsProperty
	{
		get
		{
			return this.privateRatingLadderTimeMsProperty;
		}
	}

	public int RatingLadderTimeMs
	{
		get
		{
			return this.RatingLadderTimeMsProperty.GetValue();
		}
		set
		{
			this.RatingLadderTimeMsProperty.SetValue(value, true);
		}
	}

	public EZData.VariableContext<NDataRaceAwards> AwardsProperty
	{
		get
		{
			return this.privateAwardsProperty;
		}
	}

	public NDataRaceAwards Awards
	{
		get
		{
			// Unlike the other members, Awards uses the VariableContext's Value member instead of
			// GetValue and SetValue.
			return this.AwardsProperty.Value;
		}
		set
		{
			// Assigning Value swaps the whole nested awards context. Editing fields on the object
			// returned by the getter changes that context in place without going through this
			// setter.
			this.AwardsProperty.Value = value;
		}
	}
}
