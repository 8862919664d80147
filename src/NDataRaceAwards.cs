/// <summary>
/// Holds the awards from one race result as EZData property holders that start at zero, false or
/// null. Each ...Property getter returns the holder object itself. The matching plain property
/// reads and writes through that holder's GetValue and SetValue. Most awards come as a bool "Have"
/// flag plus a value. RacePrize has only a value, and the blueprint award has only a flag.
/// </summary>
public class NDataRaceAwards : EZData.Context
{
	/// <summary>
	/// Every holder field is readonly and created once here. Anything that took a holder from a
	/// ...Property getter keeps using the same object for all later reads and writes.
	/// </summary>
	private readonly EZData.Property<int> privateRacePrizeProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<bool> privateHaveSkillPrizeProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateSkillPrizeProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<bool> privateHaveConsumablesPrizeProperty = new EZData.Property<bool>(false);
	/// <summary>
	/// The consumables holder starts as null rather than an empty dictionary. Code reading
	/// RewardConsumables must handle null until something assigns a dictionary.
	/// </summary>
	private readonly EZData.Property<System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>> privateRewardConsumablesProperty = new EZData.Property<System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>>((System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>)null);
	private readonly EZData.Property<bool> privateHaveRCPrizeProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateRCPrizeProperty = new EZData.Property<int>(0);
	/// <summary>
	/// The blueprint award has a flag and no value field, unlike the skill, RC and team points
	/// awards.
	/// </summary>
	private readonly EZData.Property<bool> privateHaveBlueprintPrizeProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<bool> privateHaveTeamPointsPrizeProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateTeamPointsPrizeProperty = new EZData.Property<int>(0);
	
	public NDataRaceAwards()
	{
	}
	
	public EZData.Property<int> RacePrizeProperty
	{
		get
		{
			return privateRacePrizeProperty;
		}
	}
	
	/// <summary>
	/// RacePrize has no "Have" flag beside it. A zero here is simply the default value.
	/// </summary>
	public int RacePrize
	{
		get
		{
			return this.RacePrizeProperty.GetValue();
		}
		set
		{
			// Writing goes through the same holder that RacePrizeProperty returns, so the two
			// views never disagree.
			this.RacePrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<bool> HaveSkillPrizeProperty
	{
		get
		{
			return privateHaveSkillPrizeProperty;
		}
	}
	
	/// <summary>
	/// Flags and values are not linked. Setting SkillPrize to 5 leaves HaveSkillPrize false, so
	/// callers must set both.
	/// </summary>
	public bool HaveSkillPrize
	{
		get
		{
			return this.HaveSkillPrizeProperty.GetValue();
		}
		set
		{
			this.HaveSkillPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<int> SkillPrizeProperty
	{
		get
		{
			return privateSkillPrizeProperty;
		}
	}
	
	public int SkillPrize
	{
		get
		{
			return this.SkillPrizeProperty.GetValue();
		}
		set
		{
			this.SkillPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<bool> HaveConsumablesPrizeProperty
	{
		get
		{
			return privateHaveConsumablesPrizeProperty;
		}
	}
	
	public bool HaveConsumablesPrize
	{
		get
		{
			return this.HaveConsumablesPrizeProperty.GetValue();
		}
		set
		{
			this.HaveConsumablesPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>> RewardConsumablesProperty
	{
		get
		{
			return privateRewardConsumablesProperty;
		}
	}
	
	/// <summary>
	/// Assigning null here puts the holder back in its starting state.
	/// </summary>
	public System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int> RewardConsumables
	{
		get
		{
			return this.RewardConsumablesProperty.GetValue();
		}
		set
		{
			this.RewardConsumablesProperty.SetValue(value);
		}
	}
	
	public EZData.Property<bool> HaveRCPrizeProperty
	{
		get
		{
			return privateHaveRCPrizeProperty;
		}
	}
	
	public bool HaveRCPrize
	{
		get
		{
			return this.HaveRCPrizeProperty.GetValue();
		}
		set
		{
			this.HaveRCPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<int> RCPrizeProperty
	{
		get
		{
			return privateRCPrizeProperty;
		}
	}
	
	public int RCPrize
	{
		get
		{
			return this.RCPrizeProperty.GetValue();
		}
		set
		{
			this.RCPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<bool> HaveBlueprintPrizeProperty
	{
		get
		{
			return privateHaveBlueprintPrizeProperty;
		}
	}
	
	public bool HaveBlueprintPrize
	{
		get
		{
			return this.HaveBlueprintPrizeProperty.GetValue();
		}
		set
		{
			this.HaveBlueprintPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<bool> HaveTeamPointsPrizeProperty
	{
		get
		{
			return privateHaveTeamPointsPrizeProperty;
		}
	}
	
	public bool HaveTeamPointsPrize
	{
		get
		{
			return this.HaveTeamPointsPrizeProperty.GetValue();
		}
		set
		{
			this.HaveTeamPointsPrizeProperty.SetValue(value);
		}
	}
	
	public EZData.Property<int> TeamPointsPrizeProperty
	{
		get
		{
			return privateTeamPointsPrizeProperty;
		}
	}
	
	/// <summary>
	/// TeamPointsPrize pairs with HaveTeamPointsPrize the same way SkillPrize pairs with
	/// HaveSkillPrize.
	/// </summary>
	public int TeamPointsPrize
	{
		get
		{
			return this.TeamPointsPrizeProperty.GetValue();
		}
		set
		{
			this.TeamPointsPrizeProperty.SetValue(value);
		}
	}
}
