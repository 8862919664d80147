/*
 * Keeps a set of values that outside code sets and reads back, adding them on top of
 * NDataMarketList. Every member is an EZData property object in a readonly field, exposed both as
 * that object and as a typed accessor that reads through GetValue and writes through SetValue. The
 * class has no methods and no logic linking one value to another. The values are flags, an int
 * selection, an int category that starts at -1, a work type, two groups of bool selection flags,
 * string values whose names end in Cnt, and name, description and icon strings.
 */
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Backing fields are protected so subclasses can reach them directly, except the consumable name
/// and icon and the booster name, description and icon, which are private and reachable only
/// through their public property objects and accessors.
/// </summary>
public class NDataStorage : NDataMarketList
{
    /// <summary>
    /// The field is readonly, so this property object is never swapped; anyone holding
    /// OnlyBlueprintsToImproveProperty sees later changes made through the bool accessor, since
    /// both act on the same object.
    /// </summary>
    protected readonly EZData.Property<bool> privateOnlyBlueprintsToImproveProperty = new EZData.Property<bool>();
    /// <summary>
    /// Returns the same object on every call, so code that keeps it and code that uses
    /// OnlyBlueprintsToImprove share one value.
    /// </summary>
    public EZData.Property<bool> OnlyBlueprintsToImproveProperty
    {
        get { return privateOnlyBlueprintsToImproveProperty; }
    }
    /// <summary>
    /// Getting calls GetValue and setting calls SetValue on the property object, with no check or
    /// conversion in between; every accessor pair in this class follows this shape.
    /// </summary>
    public bool OnlyBlueprintsToImprove
    {
        get { return OnlyBlueprintsToImproveProperty.GetValue(); }
        set { OnlyBlueprintsToImproveProperty.SetValue(value); }
    }

    /// <summary>
    /// Built without an initial value, so it starts at the default of EZData.Property&lt;int&gt;,
    /// unlike NextImproverCategory, which is given -1 explicitly.
    /// </summary>
    protected readonly EZData.Property<int> privateSelectedImproverIdProperty = new EZData.Property<int>();
    public EZData.Property<int> SelectedImproverIdProperty
    {
        get { return privateSelectedImproverIdProperty; }
    }
    public int SelectedImproverId
    {
        get { return SelectedImproverIdProperty.GetValue(); }
        set { SelectedImproverIdProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateIsBlueprintUseImproverProperty = new EZData.Property<bool>();
    public EZData.Property<bool> IsBlueprintUseImproverProperty
    {
        get { return privateIsBlueprintUseImproverProperty; }
    }
    public bool IsBlueprintUseImprover
    {
        get { return IsBlueprintUseImproverProperty.GetValue(); }
        set { IsBlueprintUseImproverProperty.SetValue(value); }
    }

    /// <summary>
    /// Backed by EZData.BoolProperty rather than EZData.Property&lt;bool&gt;, but the accessors
    /// still go through GetValue and SetValue, so callers of IsBlueprintImproverApply deal only in
    /// bool.
    /// </summary>
    protected readonly EZData.BoolProperty privateIsBlueprintImproverApplyProperty = new EZData.BoolProperty();
    public EZData.BoolProperty IsBlueprintImproverApplyProperty
    {
        get { return privateIsBlueprintImproverApplyProperty; }
    }
    public bool IsBlueprintImproverApply
    {
        get { return IsBlueprintImproverApplyProperty.GetValue(); }
        set { IsBlueprintImproverApplyProperty.SetValue(value); }
    }

    /// <summary>
    /// BlueprintsToImprove and OnlyBlueprintsToImprove are separate properties; setting one leaves
    /// the other unchanged.
    /// </summary>
    protected readonly EZData.BoolProperty privateBlueprintsToImproveProperty = new EZData.BoolProperty();
    public EZData.BoolProperty BlueprintsToImproveProperty
    {
        get { return privateBlueprintsToImproveProperty; }
    }
    public bool BlueprintsToImprove
    {
        get { return BlueprintsToImproveProperty.GetValue(); }
        set { BlueprintsToImproveProperty.SetValue(value); }
    }

    /// <summary>
    /// Constructed with -1, so a read before any set returns -1 rather than 0, and a check for a
    /// non-negative category is false until something assigns one.
    /// </summary>
    protected readonly EZData.Property<int> privateNextImproverCategoryProperty = new EZData.Property<int>(-1);
    public EZData.Property<int> NextImproverCategoryProperty
    {
        get { return privateNextImproverCategoryProperty; }
    }
    public int NextImproverCategory
    {
        get { return NextImproverCategoryProperty.GetValue(); }
        set { NextImproverCategoryProperty.SetValue(value); }
    }

    /// <summary>
    /// An independent flag: it has no link to CrewMechanicWorkType or to the selection flags, and
    /// nothing in this class sets it.
    /// </summary>
    protected readonly EZData.Property<bool> privateShowMechanicLockProperty = new EZData.Property<bool>();
    public EZData.Property<bool> ShowMechanicLockProperty
    {
        get { return privateShowMechanicLockProperty; }
    }
    public bool ShowMechanicLock
    {
        get { return ShowMechanicLockProperty.GetValue(); }
        set { ShowMechanicLockProperty.SetValue(value); }
    }

    /// <summary>
    /// No initial value is given, so it starts at the property's default for CrewMechanicWorkType
    /// until set.
    /// </summary>
    protected readonly EZData.Property<CrewMechanicWorkType> privateCrewMechanicWorkTypeProperty = new EZData.Property<CrewMechanicWorkType>();
    public EZData.Property<CrewMechanicWorkType> CrewMechanicWorkTypeProperty
    {
        get { return privateCrewMechanicWorkTypeProperty; }
    }
    public CrewMechanicWorkType CrewMechanicWorkType
    {
        get { return CrewMechanicWorkTypeProperty.GetValue(); }
        set { CrewMechanicWorkTypeProperty.SetValue(value); }
    }

    /// <summary>
    /// First of eight bool selection flags: transmission, forced induction, chassis, chip tuning,
    /// engine, weight reduction, nitrous and tire. Each is independent, so several can be true at
    /// once, and setting one never clears another.
    /// </summary>
    protected readonly EZData.Property<bool> privateTransmissionUpgradeSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> TransmissionUpgradeSelectedProperty
    {
        get { return privateTransmissionUpgradeSelectedProperty; }
    }
    public bool TransmissionUpgradeSelected
    {
        get { return TransmissionUpgradeSelectedProperty.GetValue(); }
        set { TransmissionUpgradeSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateForcedInductionSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> ForcedInductionSelectedProperty
    {
        get { return privateForcedInductionSelectedProperty; }
    }
    public bool ForcedInductionSelected
    {
        get { return ForcedInductionSelectedProperty.GetValue(); }
        set { ForcedInductionSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateChassisUpgradeSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> ChassisUpgradeSelectedProperty
    {
        get { return privateChassisUpgradeSelectedProperty; }
    }
    public bool ChassisUpgradeSelected
    {
        get { return ChassisUpgradeSelectedProperty.GetValue(); }
        set { ChassisUpgradeSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateChipTuningSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> ChipTuningSelectedProperty
    {
        get { return privateChipTuningSelectedProperty; }
    }
    public bool ChipTuningSelected
    {
        get { return ChipTuningSelectedProperty.GetValue(); }
        set { ChipTuningSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateEngineUpgradeSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> EngineUpgradeSelectedProperty
    {
        get { return privateEngineUpgradeSelectedProperty; }
    }
    public bool EngineUpgradeSelected
    {
        get { return EngineUpgradeSelectedProperty.GetValue(); }
        set { EngineUpgradeSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateWeightReductionSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> WeightReductionSelectedProperty
    {
        get { return privateWeightReductionSelectedProperty; }
    }
    public bool WeightReductionSelected
    {
        get { return WeightReductionSelectedProperty.GetValue(); }
        set { WeightReductionSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateNitrousSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> NitrousSelectedProperty
    {
        get { return privateNitrousSelectedProperty; }
    }
    public bool NitrousSelected
    {
        get { return NitrousSelectedProperty.GetValue(); }
        set { NitrousSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateTireUpgradeSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> TireUpgradeSelectedProperty
    {
        get { return privateTireUpgradeSelectedProperty; }
    }
    public bool TireUpgradeSelected
    {
        get { return TireUpgradeSelectedProperty.GetValue(); }
        set { TireUpgradeSelectedProperty.SetValue(value); }
    }


    /// <summary>
    /// First of eight string values whose names end in Cnt, one for each selection flag above by
    /// name. Each starts as string.Empty rather than null, so reads before the first set give an
    /// empty string.
    /// </summary>
    protected readonly EZData.Property<string> privateForcedInductionKitCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> ForcedInductionKitCntProperty
    {
        get { return privateForcedInductionKitCntProperty; }
    }
    /// <summary>
    /// Stores the text exactly as given; a number such as 3 must be turned into "3" by the caller
    /// before assignment.
    /// </summary>
    public string ForcedInductionKitCnt
    {
        get { return ForcedInductionKitCntProperty.GetValue(); }
        set { ForcedInductionKitCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateTransmissionUpgradeCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> TransmissionUpgradeCntProperty
    {
        get { return privateTransmissionUpgradeCntProperty; }
    }
    public string TransmissionUpgradeCnt
    {
        get { return TransmissionUpgradeCntProperty.GetValue(); }
        set { TransmissionUpgradeCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateChassisUpgradeCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> ChassisUpgradeCntProperty
    {
        get { return privateChassisUpgradeCntProperty; }
    }
    public string ChassisUpgradeCnt
    {
        get { return ChassisUpgradeCntProperty.GetValue(); }
        set { ChassisUpgradeCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateEngineUpgradeCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> EngineUpgradeCntProperty
    {
        get { return privateEngineUpgradeCntProperty; }
    }
    public string EngineUpgradeCnt
    {
        get { return EngineUpgradeCntProperty.GetValue(); }
        set { EngineUpgradeCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateWeightReductionCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> WeightReductionCntProperty
    {
        get { return privateWeightReductionCntProperty; }
    }
    public string WeightReductionCnt
    {
        get { return WeightReductionCntProperty.GetValue(); }
        set { WeightReductionCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateNitrousOxideCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> NitrousOxideCntProperty
    {
        get { return privateNitrousOxideCntProperty; }
    }
    public string NitrousOxideCnt
    {
        get { return NitrousOxideCntProperty.GetValue(); }
        set { NitrousOxideCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateTireUpgradeCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> TireUpgradeCntProperty
    {
        get { return privateTireUpgradeCntProperty; }
    }
    public string TireUpgradeCnt
    {
        get { return TireUpgradeCntProperty.GetValue(); }
        set { TireUpgradeCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateChipTuningKitCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> ChipTuningKitCntProperty
    {
        get { return privateChipTuningKitCntProperty; }
    }
    public string ChipTuningKitCnt
    {
        get { return ChipTuningKitCntProperty.GetValue(); }
        set { ChipTuningKitCntProperty.SetValue(value); }
    }


    /// <summary>
    /// Unlike the Cnt strings, this is built without an initial value, so reads before the first
    /// set return the property's default rather than string.Empty.
    /// </summary>
    private readonly EZData.Property<string> _privateConsumableNameProperty = new EZData.Property<string>();
    public EZData.Property<string> ConsumableNameProperty
    {
        get { return _privateConsumableNameProperty; }
    }
    public string ConsumableName
    {
        get { return ConsumableNameProperty.GetValue(); }
        set { ConsumableNameProperty.SetValue(value); }
    }

    /// <summary>
    /// Private like the consumable name, so outside code changes the icon only through
    /// ConsumableIcon or ConsumableIconProperty.
    /// </summary>
    private readonly EZData.Property<string> _privateConsumableIconProperty = new EZData.Property<string>();
    public EZData.Property<string> ConsumableIconProperty
    {
        get { return _privateConsumableIconProperty; }
    }
    public string ConsumableIcon
    {
        get { return ConsumableIconProperty.GetValue(); }
        set { ConsumableIconProperty.SetValue(value); }
    }

    /// <summary>
    /// Given false explicitly, while the grip, nitro and PerfectRt boost flags use the default
    /// constructor; all four boost flags are independent and can be true together.
    /// </summary>
    protected readonly EZData.Property<bool> privatePowerBoostSelectedProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> PowerBoostSelectedProperty
    {
        get { return privatePowerBoostSelectedProperty; }
    }
    public bool PowerBoostSelected
    {
        get { return PowerBoostSelectedProperty.GetValue(); }
        set { PowerBoostSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateGripBoostSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> GripBoostSelectedProperty
    {
        get { return privateGripBoostSelectedProperty; }
    }
    public bool GripBoostSelected
    {
        get { return GripBoostSelectedProperty.GetValue(); }
        set { GripBoostSelectedProperty.SetValue(value); }
    }

    protected readonly EZData.Property<bool> privateNitroBoostSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> NitroBoostSelectedProperty
    {
        get { return privateNitroBoostSelectedProperty; }
    }
    public bool NitroBoostSelected
    {
        get { return NitroBoostSelectedProperty.GetValue(); }
        set { NitroBoostSelectedProperty.SetValue(value); }
    }

    /// <summary>
    /// Pairs by name with the PerferctRtBoosterCnt string below, but the two spellings differ, so a
    /// search or rename must cover both.
    /// </summary>
    protected readonly EZData.Property<bool> privatePerfectRtSelectedProperty = new EZData.Property<bool>();
    public EZData.Property<bool> PerfectRtSelectedProperty
    {
        get { return privatePerfectRtSelectedProperty; }
    }
    public bool PerfectRtSelected
    {
        get { return PerfectRtSelectedProperty.GetValue(); }
        set { PerfectRtSelectedProperty.SetValue(value); }
    }


    /// <summary>
    /// First of four booster string values, each starting as string.Empty like the upgrade Cnt
    /// strings. They are not derived from the boost flags and must be set separately.
    /// </summary>
    protected readonly EZData.Property<string> privatePowerBoosterCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> PowerBoosterCntProperty
    {
        get { return privatePowerBoosterCntProperty; }
    }
    public string PowerBoosterCnt
    {
        get { return PowerBoosterCntProperty.GetValue(); }
        set { PowerBoosterCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateGripBoosterCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> GripBoosterCntProperty
    {
        get { return privateGripBoosterCntProperty; }
    }
    public string GripBoosterCnt
    {
        get { return GripBoosterCntProperty.GetValue(); }
        set { GripBoosterCntProperty.SetValue(value); }
    }

    /// <summary>
    /// Spelled PerferctRt in the field and in both accessors, so callers must use that exact name.
    /// </summary>
    protected readonly EZData.Property<string> privatePerferctRtBoosterCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> PerferctRtBoosterCntProperty
    {
        get { return privatePerferctRtBoosterCntProperty; }
    }
    public string PerferctRtBoosterCnt
    {
        get { return PerferctRtBoosterCntProperty.GetValue(); }
        set { PerferctRtBoosterCntProperty.SetValue(value); }
    }

    protected readonly EZData.Property<string> privateNitroBoosterCntProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> NitroBoosterCntProperty
    {
        get { return privateNitroBoosterCntProperty; }
    }
    public string NitroBoosterCnt
    {
        get { return NitroBoosterCntProperty.GetValue(); }
        set { NitroBoosterCntProperty.SetValue(value); }
    }

    /// <summary>
    /// The booster name, description and icon follow the private, no-initial-value pattern of the
    /// consumable fields, so each reads the property default until set.
    /// </summary>
    private readonly EZData.Property<string> _privateBoosterNameProperty = new EZData.Property<string>();
    public EZData.Property<string> BoosterNameProperty
    {
        get { return _privateBoosterNameProperty; }
    }
    public string BoosterName
    {
        get { return BoosterNameProperty.GetValue(); }
        set { BoosterNameProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateBoosterDescProperty = new EZData.Property<string>();
    public EZData.Property<string> BoosterDescProperty
    {
        get { return _privateBoosterDescProperty; }
    }
    public string BoosterDesc
    {
        get { return BoosterDescProperty.GetValue(); }
        set { BoosterDescProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateBoosterIconProperty = new EZData.Property<string>();
    public EZData.Property<string> BoosterIconProperty
    {
        get { return _privateBoosterIconProperty; }
    }
    public string BoosterIcon
    {
        get { return BoosterIconProperty.GetValue(); }
        set { BoosterIconProperty.SetValue(value); }
    }
}
