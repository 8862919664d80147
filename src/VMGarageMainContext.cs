/*
 * Bindable state for the garage main screen: whether there is more than one car, repair need, new
 * upgrades, the upgrade tutorial, whether to show the switch-car buttons, and an engine repair
 * cost. Every value lives in an EZData property object exposed for binding, and the plain property
 * beside it reads and writes through that object, so setting the plain property reaches bound
 * views. Four flags are given false explicitly, while the switch-car flag and the cost take
 * whatever the parameterless Property constructor starts with.
 */
using EVTELIX;

public class VMGarageMainContext : EZData.Context
{
    /// <summary>
    /// Nothing to set up here: every property object is created by its field initializer.
    /// </summary>
    public VMGarageMainContext()
    {
    }

    protected readonly EZData.Property<bool> privateMoreThanOneCarProperty = new EZData.Property<bool>( false );
    public EZData.Property<bool> MoreThanOneCarProperty
    {
        get
        {
            return privateMoreThanOneCarProperty;
        }
    }

    public bool MoreThanOneCar
    {
        get
        {
            return this.MoreThanOneCarProperty.GetValue();
        }
        set
        {
            this.MoreThanOneCarProperty.SetValue(value);
        }
    }

    protected readonly EZData.Property<bool> privateNeedRepairProperty = new EZData.Property<bool>( false );
    public EZData.Property<bool> NeedRepairProperty
    {
        get
        {
            return privateNeedRepairProperty;
        }
    }

    public bool NeedRepair
    {
        get
        {
            return this.NeedRepairProperty.GetValue();
        }
        set
        {
            this.NeedRepairProperty.SetValue(value);
        }
    }

    protected readonly EZData.Property<bool> privateHasNewUpgradesProperty = new EZData.Property<bool>( false );
    public EZData.Property<bool> HasNewUpgradesProperty
    {
        get
        {
            return privateHasNewUpgradesProperty;
        }
    }

    public bool HasNewUpgrades
    {
        get
        {
            return this.HasNewUpgradesProperty.GetValue();
        }
        set
        {
            this.HasNewUpgradesProperty.SetValue(value);
        }
    }
    protected readonly EZData.Property<bool> privateUpgradeTutorialProperty = new EZData.Property<bool>( false );
    public EZData.Property<bool> UpgradeTutorialProperty
    {
        get
        {
            return privateUpgradeTutorialProperty;
        }
    }

    public bool UpgradeTutorial
    {
        get
        {
            return this.UpgradeTutorialProperty.GetValue();
        }
        set
        {
            this.UpgradeTutorialProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Unlike the four flags above, no starting value is passed, so it begins at the parameterless
    /// Property constructor's value.
    /// </summary>
    protected readonly EZData.Property<bool> privateShowSwitchCarButtonsProperty =
        new EZData.Property<bool>();

    public EZData.Property<bool> ShowSwitchCarButtonsProperty
    {
        get
        {
            return privateShowSwitchCarButtonsProperty;
        }
    }

    public bool ShowSwitchCarButtons
    {
        get
        {
            return this.ShowSwitchCarButtonsProperty.GetValue();
        }
        set
        {
            this.ShowSwitchCarButtonsProperty.SetValue(value);
        }
    }

	/// <summary>
	/// The setter passes any int through unchecked, including zero or negatives.
	/// </summary>
	protected readonly EZData.Property<int> _privateEngineBlownRepairCostProperty =
		new EZData.Property<int>();
	
	public EZData.Property<int> EngineBlownRepairCostProperty
	{
		get
		{
			return _privateEngineBlownRepairCostProperty;
		}
	}
	
	public int EngineBlownRepairCost
	{
		get
		{
			return this.EngineBlownRepairCostProperty.GetValue();
		}
		set
		{
			this.EngineBlownRepairCostProperty.SetValue(value);
		}
	}
}
