/// <summary>
/// Carries the bindable state of a storage screen: which main tab, section and tab are selected,
/// each as an index plus a name; the market, storage, sale and bank data shown on it; whether the
/// upper and lower toolbars show; and which feature areas are enabled, with lock texts for some of
/// them. Each value is a private readonly EZData property field exposed twice: once as the property
/// object for binding, and once as a typed getter and setter over GetValue and SetValue(value,
/// true). The class holds no logic of its own, so callers must keep each index and name pair in
/// step, and no order of calls is imposed.
/// </summary>
public class NDataNewStorage : EZData.Context
{
    /// <summary>
    /// These fields are created without a start value, so the int selectors begin at 0 and the
    /// string names at the property's parameterless default, not string.Empty.
    /// </summary>
    private readonly EZData.Property<int> _privateCurrentMainTabProperty = new EZData.Property<int>();
    private readonly EZData.Property<string> _privateCurrentMainTabNameProperty = new EZData.Property<string>();
    private readonly EZData.Property<int> _privateCurrentSectionProperty = new EZData.Property<int>();
    private readonly EZData.Property<string> _privateCurrentSectionNameProperty = new EZData.Property<string>();
    private readonly EZData.Property<int> _privateCurrentTabProperty = new EZData.Property<int>();
    private readonly EZData.Property<string> _privateCurrentTabNameProperty = new EZData.Property<string>();
    /// <summary>
    /// Market, sale and bank share the NDataMarketList type, and storage uses NDataStorage. All
    /// four start without an explicit value, so readers should expect them unset until assigned.
    /// </summary>
    private readonly EZData.Property<NDataMarketList> _privateMarketProperty = new EZData.Property<NDataMarketList>();
    private readonly EZData.Property<NDataStorage> _privateStorageProperty = new EZData.Property<NDataStorage>();
    private readonly EZData.Property<NDataMarketList> _privateSaleProperty = new EZData.Property<NDataMarketList>();
    private readonly EZData.Property<NDataMarketList> _privateBankProperty = new EZData.Property<NDataMarketList>();
    /// <summary>
    /// The enable flags without an argument start at the bool default, false, so every feature area
    /// reads as disabled until a caller enables it.
    /// </summary>
    private readonly EZData.Property<bool> _privateIsBlueprintsEnableProperty = new EZData.Property<bool>();
    /// <summary>
    /// The two toolbar flags are the only fields here given true as a start value, so both toolbars
    /// show unless a caller hides them.
    /// </summary>
    private readonly EZData.Property<bool> _privateShowUpperToolbarProperty = new EZData.Property<bool>(true);
    private readonly EZData.Property<bool> _privateShowLowerToolbarProperty = new EZData.Property<bool>(true);
    /// <summary>
    /// This is the lock text for blueprints. Nothing here ties it to IsBlueprintsEnable, so the
    /// flag and the text are set separately.
    /// </summary>
    private readonly EZData.Property<string> _privateBlueprintsLockMessageProperty = new EZData.Property<string>();
    private readonly EZData.Property<bool> _privateIsReRollEnableProperty = new EZData.Property<bool>();
    /// <summary>
    /// The re-roll warning is likewise independent of IsReRollEnable and is not cleared when that
    /// flag changes.
    /// </summary>
    private readonly EZData.Property<string> _privateReRollLockWarningProperty = new EZData.Property<string>();
    /// <summary>
    /// Upgrades gets an explicit false, the same value the other enable flags get implicitly.
    /// </summary>
    private readonly EZData.Property<bool> _privateIsUpgradesEnableProperty = new EZData.Property<bool>(false);
    private readonly EZData.Property<bool> _privateIsConsumablesEnableProperty = new EZData.Property<bool>();
    private readonly EZData.Property<bool> _privateIsBoosterEnableProperty = new EZData.Property<bool>();
    /// <summary>
    /// Of the upgrades, consumables and booster flags, only upgrades has a lock message field.
    /// </summary>
    private readonly EZData.Property<string> _privateUpgradesLockMessageProperty = new EZData.Property<string>();

    public EZData.Property<int> CurrentMainTabProperty
    {
        get
        {
            return this._privateCurrentMainTabProperty;
        }
    }

    public int CurrentMainTab
    {
        get
        {
            return this.CurrentMainTabProperty.GetValue();
        }
        set
        {
            // Setting the index does not touch CurrentMainTabName. Code that changes one must
            // update the other so bound views agree.
            this.CurrentMainTabProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> CurrentMainTabNameProperty
    {
        get
        {
            return this._privateCurrentMainTabNameProperty;
        }
    }

    public string CurrentMainTabName
    {
        get
        {
            return this.CurrentMainTabNameProperty.GetValue();
        }
        set
        {
            // The name is stored as given, with no lookup against CurrentMainTab.
            this.CurrentMainTabNameProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> CurrentSectionProperty
    {
        get
        {
            return this._privateCurrentSectionProperty;
        }
    }

    public int CurrentSection
    {
        get
        {
            return this.CurrentSectionProperty.GetValue();
        }
        set
        {
            // The section pair is separate from the main tab and tab pairs, so changing the
            // section leaves the other selections as they were.
            this.CurrentSectionProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> CurrentSectionNameProperty
    {
        get
        {
            return this._privateCurrentSectionNameProperty;
        }
    }

    public string CurrentSectionName
    {
        get
        {
            return this.CurrentSectionNameProperty.GetValue();
        }
        set
        {
            this.CurrentSectionNameProperty.SetValue(value, true);
        }
    }

    public EZData.Property<int> CurrentTabProperty
    {
        get
        {
            return this._privateCurrentTabProperty;
        }
    }

    public int CurrentTab
    {
        get
        {
            return this.CurrentTabProperty.GetValue();
        }
        set
        {
            // The tab index is not bounded here, and any int is stored, including negatives and
            // values past the last tab.
            this.CurrentTabProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> CurrentTabNameProperty
    {
        get
        {
            return this._privateCurrentTabNameProperty;
        }
    }

    public string CurrentTabName
    {
        get
        {
            return this.CurrentTabNameProperty.GetValue();
        }
        set
        {
            this.CurrentTabNameProperty.SetValue(value, true);
        }
    }

    public EZData.Property<NDataMarketList> MarketProperty
    {
        get
        {
            return this._privateMarketProperty;
        }
    }

    public NDataMarketList Market
    {
        get
        {
            return this.MarketProperty.GetValue();
        }
        set
        {
            // Assigning replaces the list reference held by the property. Changes made inside an
            // existing list object do not pass through this setter.
            this.MarketProperty.SetValue(value, true);
        }
    }

    public EZData.Property<NDataStorage> StorageProperty
    {
        get
        {
            return this._privateStorageProperty;
        }
    }

    public NDataStorage Storage
    {
        get
        {
            return this.StorageProperty.GetValue();
        }
        set
        {
            // Storage follows the same rule: only a new reference assigned here goes through
            // SetValue.
            this.StorageProperty.SetValue(value, true);
        }
    }

    public EZData.Property<NDataMarketList> SaleProperty
    {
        get
        {
            return this._privateSaleProperty;
        }
    }

    public NDataMarketList Sale
    {
        get
        {
            return this.SaleProperty.GetValue();
        }
        set
        {
            // Sale and bank are separate properties of the same list type, so assigning one list
            // object to both shares it between them.
            this.SaleProperty.SetValue(value, true);
        }
    }

    public EZData.Property<NDataMarketList> BankProperty
    {
        get
        {
            return this._privateBankProperty;
        }
    }

    public NDataMarketList Bank
    {
        get
        {
            return this.BankProperty.GetValue();
        }
        set
        {
            this.BankProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsBlueprintsEnableProperty
    {
        get
        {
            return this._privateIsBlueprintsEnableProperty;
        }
    }

    public bool IsBlueprintsEnable
    {
        get
        {
            return this.IsBlueprintsEnableProperty.GetValue();
        }
        set
        {
            // Enabling blueprints does not clear BlueprintsLockMessage, so the old text stays
            // until it is set again.
            this.IsBlueprintsEnableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> ShowUpperToolbarProperty
    {
        get
        {
            return this._privateShowUpperToolbarProperty;
        }
    }

    public bool ShowUpperToolbar
    {
        get
        {
            return this.ShowUpperToolbarProperty.GetValue();
        }
        set
        {
            // Setting false hides only the upper toolbar, and ShowLowerToolbar is unaffected.
            this.ShowUpperToolbarProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> ShowLowerToolbarProperty
    {
        get
        {
            return this._privateShowLowerToolbarProperty;
        }
    }

    public bool ShowLowerToolbar
    {
        get
        {
            return this.ShowLowerToolbarProperty.GetValue();
        }
        set
        {
            this.ShowLowerToolbarProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> BlueprintsLockMessageProperty
    {
        get
        {
            return this._privateBlueprintsLockMessageProperty;
        }
    }

    public string BlueprintsLockMessage
    {
        get
        {
            return this.BlueprintsLockMessageProperty.GetValue();
        }
        set
        {
            this.BlueprintsLockMessageProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsReRollEnableProperty
    {
        get
        {
            return this._privateIsReRollEnableProperty;
        }
    }

    public bool IsReRollEnable
    {
        get
        {
            return this.IsReRollEnableProperty.GetValue();
        }
        set
        {
            // Re-roll enabling is stored independently of ReRollLockWarning.
            this.IsReRollEnableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> ReRollLockWarningProperty
    {
        get
        {
            return this._privateReRollLockWarningProperty;
        }
    }

    public string ReRollLockWarning
    {
        get
        {
            return this.ReRollLockWarningProperty.GetValue();
        }
        set
        {
            this.ReRollLockWarningProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsUpgradesEnableProperty
    {
        get
        {
            return this._privateIsUpgradesEnableProperty;
        }
    }

    public bool IsUpgradesEnable
    {
        get
        {
            return this.IsUpgradesEnableProperty.GetValue();
        }
        set
        {
            // The upgrades flag and UpgradesLockMessage are set independently, as with blueprints.
            this.IsUpgradesEnableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsConsumablesEnableProperty
    {
        get
        {
            return this._privateIsConsumablesEnableProperty;
        }
    }

    public bool IsConsumablesEnable
    {
        get
        {
            return this.IsConsumablesEnableProperty.GetValue();
        }
        set
        {
            // Consumables has no matching lock text, so only this flag describes its state.
            this.IsConsumablesEnableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<bool> IsBoosterEnableProperty
    {
        get
        {
            return this._privateIsBoosterEnableProperty;
        }
    }

    public bool IsBoosterEnable
    {
        get
        {
            return this.IsBoosterEnableProperty.GetValue();
        }
        set
        {
            // Booster likewise has only this flag and no message.
            this.IsBoosterEnableProperty.SetValue(value, true);
        }
    }

    public EZData.Property<string> UpgradesLockMessageProperty
    {
        get
        {
            return this._privateUpgradesLockMessageProperty;
        }
    }

    public string UpgradesLockMessage
    {
        get
        {
            return this.UpgradesLockMessageProperty.GetValue();
        }
        set
        {
            // The last setter passes true like every other in this class.
            this.UpgradesLockMessageProperty.SetValue(value, true);
        }
    }
}
