/*
 * Holds bindable state and contains no logic. It tracks which main tab, section and tab are
 * selected, each as an index plus a separate display name. It holds four data objects, Market,
 * Storage, Sale and Bank, and flags with lock texts for blueprints, re-rolls, upgrades,
 * consumables and boosters, plus two toolbar visibility flags. Each value sits in an EZData
 * Property<T> and is exposed twice: as the Property object and as a plain accessor that reads with
 * GetValue and writes with SetValue(value, true). Nothing here keeps related values consistent,
 * such as an index with its name or a flag with its message, so whoever writes one must write the
 * other.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class NEWStorageContext : Context
{
	/// <summary>
	/// The main tab is stored as an index and, separately, as a name. Changing CurrentMainTab does
	/// not update CurrentMainTabName, or the reverse.
	/// </summary>
	private readonly Property<int> _privateCurrentMainTabProperty = new Property<int>();
	private readonly Property<string> _privateCurrentMainTabNameProperty = new Property<string>();
    /// <summary>
    /// Section selection uses the same index-and-name pairing as the main tab, with the same lack
    /// of linkage.
    /// </summary>
    private readonly Property<int> _privateCurrentSectionProperty = new Property<int>();
    private readonly Property<string> _privateCurrentSectionNameProperty = new Property<string>();
	
    /// <summary>
    /// Third selection level, again an independent index and name pair.
    /// </summary>
    private readonly Property<int> _privateCurrentTabProperty = new Property<int>();
	private readonly Property<string> _privateCurrentTabNameProperty = new Property<string>();
	
    /// <summary>
    /// Market, Sale and Bank share the NDataMarketListContext type, while Storage holds an
    /// NDataStorage.
    /// </summary>
    private readonly Property<NDataMarketListContext> _privateMarketProperty = new Property<NDataMarketListContext>();
    private readonly Property<NDataStorage> _privateStorageProperty = new Property<NDataStorage>();
    private readonly Property<NDataMarketListContext> _privateSaleProperty = new Property<NDataMarketListContext>();
    private readonly Property<NDataMarketListContext> _privateBankProperty = new Property<NDataMarketListContext>();

    /// <summary>
    /// The blueprints flag and BlueprintsLockMessage are separate properties and are written
    /// independently.
    /// </summary>
    private readonly Property<bool> _privateIsBlueprintsEnableProperty = new Property<bool>();
    /// <summary>
    /// Both toolbar flags are constructed with true, unlike most flags here, which use the
    /// parameterless constructor.
    /// </summary>
    private readonly Property<bool> _privateShowUpperToolbarProperty = new Property<bool>(true);
    private readonly Property<bool> _privateShowLowerToolbarProperty = new Property<bool>(true);
    private readonly Property<string> _privateBlueprintsLockMessageProperty = new Property<string>();

    /// <summary>
    /// The re-roll flag pairs with ReRollLockWarning, the only lock text here named a warning
    /// rather than a message.
    /// </summary>
    private readonly Property<bool> _privateIsReRollEnableProperty = new Property<bool>();
    private readonly Property<string> _privateReRollLockWarningProperty = new Property<string>();

    /// <summary>
    /// This is the one flag constructed with an explicit false.
    /// </summary>
    private readonly Property<bool> _privateIsUpgradesEnableProperty = new Property<bool>(false);

    /// <summary>
    /// The consumables and booster flags have no lock text of their own.
    /// </summary>
    private readonly Property<bool> _privateIsConsumablesEnableProperty = new Property<bool>();

    private readonly Property<bool> _privateIsBoosterEnableProperty = new Property<bool>();

    /// <summary>
    /// Lock text for the upgrades flag, declared apart from it after the consumables and booster
    /// flags.
    /// </summary>
    private readonly Property<string> _privateUpgradesLockMessageProperty = new Property<string>();

	/// <summary>
	/// Returns the Property object itself for binding; code that only needs the number uses
	/// CurrentMainTab.
	/// </summary>
	public Property<int> CurrentMainTabProperty
	{
		get { return _privateCurrentMainTabProperty; }
	}
	
	public int CurrentMainTab
	{
		get { return CurrentMainTabProperty.GetValue(); }
		// Every setter in this class passes true as the second SetValue argument.
		set { CurrentMainTabProperty.SetValue(value, true); }
	}
	
	public Property<string> CurrentMainTabNameProperty
	{
		get { return _privateCurrentMainTabNameProperty; }
	}
	
	public string CurrentMainTabName
	{
		get { return CurrentMainTabNameProperty.GetValue(); }
		set { CurrentMainTabNameProperty.SetValue(value, true); }
	}
	
    public Property<int> CurrentSectionProperty
    {
	    get { return _privateCurrentSectionProperty; }
    }

    public int CurrentSection
    {
	    get { return CurrentSectionProperty.GetValue(); }
	    set { CurrentSectionProperty.SetValue(value, true); }
    }

    public Property<string> CurrentSectionNameProperty
    {
        get { return _privateCurrentSectionNameProperty; }
    }

    public string CurrentSectionName
    {
        get { return CurrentSectionNameProperty.GetValue(); }
        set { CurrentSectionNameProperty.SetValue(value, true); }
    }
    public Property<int> CurrentTabProperty
    {
	    get { return _privateCurrentTabProperty; }
    }

    public int CurrentTab
    {
	    get { return CurrentTabProperty.GetValue(); }
	    set { CurrentTabProperty.SetValue(value, true); }
    }
    
    public Property<string> CurrentTabNameProperty
	{
	    get { return _privateCurrentTabNameProperty; }
	}

    public string CurrentTabName
	{
	    get { return CurrentTabNameProperty.GetValue(); }
	    set { CurrentTabNameProperty.SetValue(value, true); }
	}

    /// <summary>
    /// Market, Sale and Bank are three independent properties, so assigning one object to Market
    /// does not touch Sale or Bank.
    /// </summary>
    public Property<NDataMarketListContext> MarketProperty
    {
        get { return _privateMarketProperty; }
    }

    public NDataMarketListContext Market
    {
        get { return MarketProperty.GetValue(); }
        // Assigning goes through SetValue with a whole new object; edits made inside the current
        // NDataMarketListContext do not pass through this setter.
        set { MarketProperty.SetValue(value, true); }
    }
    

    public Property<NDataStorage> StorageProperty
    {
        get { return _privateStorageProperty; }
    }

    public NDataStorage Storage
    {
        get { return StorageProperty.GetValue(); }
        // As with Market, only assigning a new NDataStorage goes through SetValue; changes inside
        // the held object bypass it.
        set { StorageProperty.SetValue(value, true); }
    }
    
    public Property<NDataMarketListContext> SaleProperty
    {
        get { return _privateSaleProperty; }
    }

    public NDataMarketListContext Sale
    {
        get { return SaleProperty.GetValue(); }
        set { SaleProperty.SetValue(value, true); }
    }


    public Property<NDataMarketListContext> BankProperty
    {
        get { return _privateBankProperty; }
    }

    public NDataMarketListContext Bank
    {
        get { return BankProperty.GetValue(); }
        set { BankProperty.SetValue(value, true); }
    }

    public Property<bool> IsBlueprintsEnableProperty
    {
        get { return _privateIsBlueprintsEnableProperty; }
    }

    public bool IsBlueprintsEnable
    {
        get { return IsBlueprintsEnableProperty.GetValue(); }
        set { IsBlueprintsEnableProperty.SetValue(value, true); }
    }

    /// <summary>
    /// Reads true until something sets it, because of the field's constructor argument.
    /// </summary>
    public Property<bool> ShowUpperToolbarProperty
    {
        get { return _privateShowUpperToolbarProperty; }
    }

    public bool ShowUpperToolbar
    {
        get { return ShowUpperToolbarProperty.GetValue(); }
        set { ShowUpperToolbarProperty.SetValue(value, true); }
    }

    public Property<bool> ShowLowerToolbarProperty
    {
        get { return _privateShowLowerToolbarProperty; }
    }

    public bool ShowLowerToolbar
    {
        get { return ShowLowerToolbarProperty.GetValue(); }
        // Independent of ShowUpperToolbar; each toolbar flag is set on its own.
        set { ShowLowerToolbarProperty.SetValue(value, true); }
    }

    public Property<string> BlueprintsLockMessageProperty
    {
        get { return _privateBlueprintsLockMessageProperty; }
    }

    public string BlueprintsLockMessage
    {
        get { return BlueprintsLockMessageProperty.GetValue(); }
        // Holds text only; nothing here shows or hides it based on IsBlueprintsEnable.
        set { BlueprintsLockMessageProperty.SetValue(value, true); }
    }

    public Property<bool> IsReRollEnableProperty
    {
        get { return _privateIsReRollEnableProperty; }
    }

    public bool IsReRollEnable
    {
        get { return IsReRollEnableProperty.GetValue(); }
        set { IsReRollEnableProperty.SetValue(value, true); }
    }

    public Property<string> ReRollLockWarningProperty
    {
        get { return _privateReRollLockWarningProperty; }
    }

    public string ReRollLockWarning
    {
        get { return ReRollLockWarningProperty.GetValue(); }
        // Like the other lock texts, this is plain text with no link to its flag.
        set { ReRollLockWarningProperty.SetValue(value, true); }
    }

    public Property<bool> IsUpgradesEnableProperty
    {
        get { return _privateIsUpgradesEnableProperty; }
    }

    public bool IsUpgradesEnable
    {
        get { return IsUpgradesEnableProperty.GetValue(); }
        // Reads false until set, because of the explicit initial value.
        set { IsUpgradesEnableProperty.SetValue(value, true); }
    }

    public Property<bool> IsConsumablesEnableProperty
    {
        get { return _privateIsConsumablesEnableProperty; }
    }

    public bool IsConsumablesEnable
    {
        get { return IsConsumablesEnableProperty.GetValue(); }
        set { IsConsumablesEnableProperty.SetValue(value, true); }
    }

    public Property<bool> IsBoosterEnableProperty
    {
        get { return _privateIsBoosterEnableProperty; }
    }

    public bool IsBoosterEnable
    {
        get { return IsBoosterEnableProperty.GetValue(); }
        set { IsBoosterEnableProperty.SetValue(value, true); }
    }

    public Property<string> UpgradesLockMessageProperty
    {
        get { return _privateUpgradesLockMessageProperty; }
    }

    public string UpgradesLockMessage
    {
        get { return UpgradesLockMessageProperty.GetValue(); }
        // The setter gives no fallback text, so the value stays whatever was last assigned.
        set { UpgradesLockMessageProperty.SetValue(value, true); }
    }
}
