/*
 * Wraps one incoming join petition as a set of bindable display values and routes the accept and
 * reject actions back to the caller. The constructor derives every display value once from the
 * petition and keeps the user id and petition time as plain read-only fields. Both button handlers
 * pass that id to the single callback supplied at construction.
 */
using System;

public class NDataTeamJoinRequest : EZData.Context
{
	/// <summary>
	/// Receives true for accept or false for reject, together with UserId.
	/// </summary>
	private readonly Action<bool, long> onPress;

	public readonly long UserId;

	public readonly int PetitionTime;

	private readonly EZData.Property<string> privateUsernameProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<string> privateCarClassProperty = new EZData.Property<string>(string.Empty);

	/// <summary>
	/// Holds null until the constructor assigns the petition's level.
	/// </summary>
	private readonly EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel?> privateCarClassLevelProperty = new EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel?>(null);

	private readonly EZData.Property<bool> privateCarTierStreetProperty = new EZData.Property<bool>(false);

	private readonly EZData.Property<string> privateUserRankIconProperty = new EZData.Property<string>(string.Empty);

	private readonly EZData.Property<string> privateRequestTimeProperty = new EZData.Property<string>(string.Empty);

	public NDataTeamJoinRequest(EVTELIX.Network.Thrift.Model.TeamJoinPetition joinPetition, Action<bool, long> onPress)
	{
		UserId = joinPetition.UserId;
		Username = joinPetition.Username;
		PetitionTime = joinPetition.PetitionTime;
		// The formatted time is computed once here and is not refreshed while the instance lives.
		RequestTime = DateUtils.FormatSmartFullDate(PetitionTime, false);
		CarClassLevel = joinPetition.Level;
		CarClass = joinPetition.Level.Localize();
		// The street flag is true only when the petition's class level belongs to the street tier.
		EVTELIX.Network.Thrift.Model.Tier tier = joinPetition.Level.GetTier();
		CarTierStreet = (tier == EVTELIX.Network.Thrift.Model.Tier.STREET);
		UserRankIcon = EVTELIX.Network.Thrift.Model.LeagueLevelRating.GetUserRankIconName(joinPetition.PlayerLeague, joinPetition.PlayerLeagueLevel);
		this.onPress = onPress;
	}

	/// <summary>
	/// Both handlers share one callback, so the caller tells accept from reject only by the boolean
	/// argument.
	/// </summary>
	public void AcceptPressed()
	{
		onPress.Invoke(true, UserId);
	}

	public void RejectPressed()
	{
		onPress.Invoke(false, UserId);
	}

	public EZData.Property<string> UsernameProperty => privateUsernameProperty;

	public string Username
	{
		get
		{
			return UsernameProperty.GetValue();
		}
		set
		{
			UsernameProperty.SetValue(value);
		}
	}

	public EZData.Property<string> CarClassProperty => privateCarClassProperty;

	public string CarClass
	{
		get
		{
			return CarClassProperty.GetValue();
		}
		set
		{
			CarClassProperty.SetValue(value);
		}
	}

	public EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel?> CarClassLevelProperty => privateCarClassLevelProperty;

	public EVTELIX.Network.Thrift.Model.CarClassLevel? CarClassLevel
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

	public EZData.Property<bool> CarTierStreetProperty => privateCarTierStreetProperty;

	public bool CarTierStreet
	{
		get
		{
			return CarTierStreetProperty.GetValue();
		}
		set
		{
			CarTierStreetProperty.SetValue(value);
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

	public EZData.Property<string> RequestTimeProperty => privateRequestTimeProperty;

	public string RequestTime
	{
		get
		{
			return RequestTimeProperty.GetValue();
		}
		set
		{
			RequestTimeProperty.SetValue(value);
		}
	}
}
