/*
 * Presents one upgrade blueprint as a bindable view model, either as a market listing or as an
 * inventory slot, by filling EZData properties that a view reads. Each constructor runs dependency
 * injection first. It then derives icon, grid and tier values from the blueprint, fills up to
 * three parameter rows through FillParametersRaw, computes the price through
 * Upgrade.GetUpgradePrice and colours the count of the first required consumable against the
 * profile's stock. The market constructor copies the premium amount from the listing, while the
 * slot constructor zeroes it and also picks which of three slot states to show. Clicks reach the
 * owner through SelectThisMarketItem and the stored callback, and most remaining code pairs a
 * read-only property object with a plain accessor for binding.
 */
using EVTELIX;
using UnityEngine;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using Thrift.Protocol;
using System.Linq;
using Car = EVTELIX.Cars.Car;


using EZData;
/// <summary>
/// The constructors are the only place in this class that fills the bound properties, so values
/// such as the coloured consumable count reflect the profile's stock at construction time.
/// </summary>
public class VMMarketItem : EZData.Context
{
    /// <summary>
    /// Filled by DependencyInjector.InjectObject in each constructor; settings is read by both
    /// constructors and by FillParametersRaw, so it is usable only after that call.
    /// </summary>
    [Inject]
    MarketManager marketManager;
    [Inject]
    Settings settings;

    /// <summary>
    /// Set only by the market constructor; for instances built by the slot constructor it stays
    /// null, and marketItem returns null there.
    /// </summary>
    MarketItem _marketItem;
    public MarketItem marketItem
    {
        get
        {
            return _marketItem;
        }
    }
    /// <summary>
    /// Set only by the slot constructor and may be null for an empty or locked slot; market
    /// instances reach their item through marketItem.InventoryItem instead.
    /// </summary>
    public InventoryItem InventoryItem { get; private set; }
    public readonly Car Car;
    /// <summary>
    /// Copied from the inventory item's Id; stays 0 when the slot constructor receives no item.
    /// </summary>
    public int Id { get; private set; }
    /// <summary>
    /// Computed from the car and the blueprint rather than taken from the listing; only its premium
    /// amount is overwritten afterwards. Stays null when the slot constructor receives no item.
    /// </summary>
    public EVTELIX.Network.Thrift.Model.Price Price { get; private set; }
    public EVTELIX.Network.Thrift.Model.Price InventorySlotPrice { get; private set; }
    short? schema = null;
    /// <summary>
    /// Only the slot constructor assigns it; market instances keep the enum's default value.
    /// </summary>
    public ItemSlotType SlotType { get; private set; }
    public bool IsLocked { get; set; }
    /// <summary>
    /// Holds the first consumable's key as an int; only the slot constructor writes it, and only
    /// when an item is present and its price needs a consumable, otherwise it stays 0.
    /// </summary>
    public int ConsumableType { get; private set; }
    /// <summary>
    /// Colour-tagged owned count such as "[00FF00]x7[-]", written only by the slot constructor.
    /// </summary>
    public string ConsumableCountStatus { get; private set; }
    /// <summary>
    /// Invoked by SelectThisMarketItem; may be null, in which case clicks do nothing.
    /// </summary>
    System.Action<VMMarketItem> onClickCallback;
    /// <summary>
    /// Builds a market listing entry. The listing's InventoryItem, its UpgradeBlueprint and the
    /// listing's Price are dereferenced without checks, so all must be non-null.
    /// </summary>
    public VMMarketItem(MarketItem marketItem, Car car, EVTELIX.Network.Thrift.Model.Price inventorySlotPrice, System.Action<VMMarketItem> callback)
    {
        // Must run before anything reads settings, which happens further down here and inside
        // FillParametersRaw.
        DependencyInjector.InjectObject(this);
        this.Car = car;
        this.InventorySlotPrice = inventorySlotPrice;
        _marketItem = marketItem;
        onClickCallback = callback;
        Id = _marketItem.InventoryItem.Id;
        BlueprintTypeProperty.SetValue(_marketItem.InventoryItem.UpgradeBlueprint.PlusPoints);
        // Icon key built from the numeric category and unit, e.g. category 2 and unit 5 give
        // "c2p5".
        BlueprintIconProperty.SetValue("c" + (int)_marketItem.InventoryItem.UpgradeBlueprint.Category + "p" + (int)_marketItem.InventoryItem.UpgradeBlueprint.Unit);
        // Background sprite name from the blueprint's plus points, e.g. 3 gives "bg_node_3"; the
        // same number also feeds BlueprintType above.
        GridPatternProperty.SetValue("bg_node_" + _marketItem.InventoryItem.UpgradeBlueprint.PlusPoints);
        FillParametersRaw(marketItem.InventoryItem.UpgradeBlueprint);
        // The displayed price comes from this calculation for the given car, not from the
        // listing's own price; the listing contributes only the premium amount further down.
        Price = Upgrade.GetUpgradePrice(Car, _marketItem.InventoryItem.UpgradeBlueprint.Category, _marketItem.InventoryItem.UpgradeBlueprint.Unit, _marketItem.InventoryItem.UpgradeBlueprint.PlusPoints);
        PriceFundsProperty.SetValue(Price.Amount);
        if (Price.HaveConsumables())
        {
            NeedConsumableProperty.SetValue(true);
            // Only the first entry of the consumables collection is shown, in that collection's
            // enumeration order.
            var consumable = Price.Consumables.First();
            NeedConsumableIconProperty.SetValue("Consumable-" + consumable.Key.ToString());
            var currAmount = settings.Profile.GetConsumable(consumable.Key);
            // Owning exactly the needed amount counts as enough. With 3 owned and 5 needed the
            // text is "[FF0000]3[-]/5"; with 5 owned it is "[00FF00]5[-]/5". The bracketed hex
            // code sets the text colour and "[-]" ends it, so only the owned count is tinted.
            if (currAmount >= consumable.Value)
            {
                NeedConsumableCountStringProperty.SetValue("[00FF00]" + currAmount + "[-]/" + consumable.Value);
            }
            else
            {
                NeedConsumableCountStringProperty.SetValue("[FF0000]" + currAmount + "[-]/" + consumable.Value);
            }
        }
        else
        {
            NeedConsumableProperty.SetValue(false);
        }
        // The premium amount comes from the listing's price. Setting the __isset flag marks the
        // field as present in this Thrift struct, which Thrift-generated code uses to decide
        // whether an optional field is written.
        Price.PremiumAmount = _marketItem.Price.PremiumAmount;
        Price.__isset.premiumAmount = true;

        // Import is switched on only when the listing's UserId is 0; otherwise it keeps its
        // default.
        if (marketItem.UserId == 0)
        {
            ImportProperty.SetValue(true);
        }
    }

    /// <summary>
    /// Builds an inventory slot entry. inItem may be null, in which case only the slot state is
    /// set: Id stays 0, IsLocked is not stored, Price stays null and no blueprint values are
    /// filled.
    /// </summary>
    public VMMarketItem(ItemSlotType slotType, InventoryItem inItem, EVTELIX.Cars.Car car, bool isLocked, System.Action<VMMarketItem> callback)
    {
        DependencyInjector.InjectObject(this);
        this.SlotType = slotType;
        // Each of these three slot types turns on exactly one show flag; any other slot type
        // leaves all three false.
        if (SlotType == ItemSlotType.EmptySlot)
        {
            ShowEmptySlotProperty.SetValue(true);
        }
        else if (SlotType == ItemSlotType.UsedSlot)
        {
            ShowItemSlotProperty.SetValue(true);
        }
        else if (SlotType == ItemSlotType.LockedSlot)
        {
            ShowLockedSlotProperty.SetValue(true);
        }
        this.InventoryItem = inItem;
        this.Car = car;
        onClickCallback = callback;
        if (inItem != null)
        {
            Id = inItem.Id;
            // isLocked is stored only when an item is present; for a null item the argument is
            // ignored.
            IsLocked = isLocked;
            BlueprintTypeProperty.SetValue(inItem.UpgradeBlueprint.PlusPoints);
            BlueprintIconProperty.SetValue("c" + (int)inItem.UpgradeBlueprint.Category + "p" + (int)inItem.UpgradeBlueprint.Unit);
            GridPatternProperty.SetValue("bg_node_" + inItem.UpgradeBlueprint.PlusPoints);
            FillParametersRaw(inItem.UpgradeBlueprint);
            Price = Upgrade.GetUpgradePrice(Car, inItem.UpgradeBlueprint.Category, inItem.UpgradeBlueprint.Unit, inItem.UpgradeBlueprint.PlusPoints);
            PriceFundsProperty.SetValue(Price.Amount);
            if (Price.HaveConsumables())
            {
                NeedConsumableProperty.SetValue(true);
                var consumable = Price.Consumables.First();
                NeedConsumableIconProperty.SetValue("Consumable-" + consumable.Key.ToString());
                // Stored as a raw int for outside use; the key itself still builds the icon name
                // above.
                ConsumableType = (int)consumable.Key;
                var currAmount = settings.Profile.GetConsumable(consumable.Key);
                // Needed amount alone, e.g. 5 gives "x5", kept separate from the owned-over-needed
                // text below.
                RequiredConsumablesCountStringProperty.SetValue("x" + consumable.Value);
                // Same colouring rule as the market constructor, where owning exactly the needed
                // amount counts as enough. With 7 owned and 4 needed, NeedConsumableCountString is
                // "[00FF00]7[-]/4" and ConsumableCountStatus is "[00FF00]x7[-]".
                if (currAmount >= consumable.Value)
                {
                    NeedConsumableCountStringProperty.SetValue("[00FF00]" + currAmount + "[-]/" + consumable.Value);
                    ConsumableCountStatus = "[00FF00]x" + currAmount + "[-]";
                }
                else
                {
                    NeedConsumableCountStringProperty.SetValue("[FF0000]" + currAmount + "[-]/" + consumable.Value);
                    ConsumableCountStatus = "[FF0000]x" + currAmount + "[-]";
                }
            }
            else
            {
                NeedConsumableProperty.SetValue(false);
            }
             // Slot entries never carry a premium amount: it is forced to 0 and flagged as set, so
             // the zero counts as an explicit value.
             Price.PremiumAmount = 0;
            Price.__isset.premiumAmount = true;
        }
    }
    /// <summary>
    /// Fills the three parameter rows from the blueprint's affects. The affects collection may hold
    /// at most three entries, because its index addresses fixed three-slot arrays; rows beyond its
    /// count are not touched and keep whatever they held.
    /// </summary>
    void FillParametersRaw(UpgradeBlueprint blueprint)
    {
        var affects = Upgrade.GetAffections(settings, blueprint);

        // Null entries are counted too, so this is the number of rows written, filled or blanked.
        ParametersCountProperty.SetValue(affects.Count);

        // Each array lines up the row-1, row-2 and row-3 properties, so one index i addresses the
        // same row in all eight arrays.
        EZData.StringProperty[] paramNames = new EZData.StringProperty[] { Param1NameProperty, Param2NameProperty, Param3NameProperty };
        EZData.StringProperty[] paramAffects = new EZData.StringProperty[] { Param1AffectProperty, Param2AffectProperty, Param3AffectProperty };
        EZData.StringProperty[] paramShortAffects = new EZData.StringProperty[] { Param1AffectShortProperty, Param2AffectShortProperty, Param3AffectShortProperty };
        EZData.StringProperty[] paramValues = new EZData.StringProperty[] { Param1ValueStringProperty, Param2ValueStringProperty, Param3ValueStringProperty };
        EZData.BoolProperty[] paramPositiveness = new EZData.BoolProperty[] { Param1PositiveProperty, Param2PositiveProperty, Param3PositiveProperty };
        EZData.BoolProperty[] paramSigns = new EZData.BoolProperty[] { Param1SignProperty, Param2SignProperty, Param3SignProperty };
        EZData.Property<bool>[] showArrows = new EZData.Property<bool>[] { ShowArrow1Property, ShowArrow2Property, ShowArrow3Property };
        EZData.Property<bool>[] showEqualSigns = new EZData.Property<bool>[] { ShowEqualSign1Property, ShowEqualSign2Property, ShowEqualSign3Property };
        int i = 0;
        // i advances for every entry, null or not, so a null in position 2 blanks row 2 instead of
        // shifting later affects up a row.
        foreach (var affect in affects)
        {
            if (affect != null)
            {
                paramPositiveness[i].SetValue(affect.GetPositiveness());
                paramSigns[i].SetValue(affect.GetSign());
                paramNames[i].SetValue(affect.Attribute.Localize());
                paramAffects[i].SetValue(affect.GetAffectText());
                // The full, short and value texts all come from the same affect, differing only in
                // the flag arguments passed to GetAffectText.
                paramShortAffects[i].SetValue(affect.GetAffectText(true, true, false));
                paramValues[i].SetValue(affect.GetAffectText(false, true, true));
                // Arrow and equal sign are mutually exclusive for a filled row; a blanked row
                // shows neither.
                showArrows[i].SetValue(!affect.IsEqual());
                showEqualSigns[i].SetValue(affect.IsEqual());
            }
            else
            {
                paramNames[i].SetValue(string.Empty);
                paramAffects[i].SetValue(string.Empty);
                paramShortAffects[i].SetValue(string.Empty);
                paramValues[i].SetValue(string.Empty);
                paramPositiveness[i].SetValue(false);
                paramSigns[i].SetValue(false);
                showArrows[i].SetValue(false);
                showEqualSigns[i].SetValue(false);
            }
            i++;
        }
    }


    /// <summary>
    /// Read-write so an owner can mark this entry as selected; nothing in this class sets it.
    /// </summary>
    protected readonly Property<bool> privateSelectedProperty = new Property<bool>();
    public Property<bool> SelectedProperty
    {
        get { return privateSelectedProperty; }
    }
    public bool Selected
    {
        get { return SelectedProperty.GetValue(); }
        set { SelectedProperty.SetValue(value); }
    }

    protected readonly Property<string> privateBlueprintIconProperty = new Property<string>();
    public Property<string> BlueprintIconProperty
    {
        get { return privateBlueprintIconProperty; }
    }
    public string BlueprintIcon
    {
        get { return BlueprintIconProperty.GetValue(); }
    }

    /// <summary>
    /// Carries the blueprint's plus points, the same number used in the grid pattern name.
    /// </summary>
    protected readonly IntProperty privateBlueprintTypeProperty = new IntProperty();
    public IntProperty BlueprintTypeProperty
    {
        get { return privateBlueprintTypeProperty; }
    }
    public int BlueprintType
    {
        get { return BlueprintTypeProperty.GetValue(); }
    }

    protected readonly Property<string> privateGridPatternProperty = new Property<string>();
    public Property<string> GridPatternProperty
    {
        get { return privateGridPatternProperty; }
    }
    public string GridPattern
    {
        get { return GridPatternProperty.GetValue(); }
    }

    /// <summary>
    /// Hands this instance to the callback given at construction; with a null callback the call
    /// does nothing.
    /// </summary>
    public void SelectThisMarketItem() {
        if (null != onClickCallback)
        {
            onClickCallback(this);
        }
    }

    /// <summary>
    /// Holds Price.Amount from the computed price; stays 0 when the slot constructor had no item.
    /// </summary>
    protected readonly IntProperty privatePriceFundsProperty = new IntProperty();
    public IntProperty PriceFundsProperty
    {
        get { return privatePriceFundsProperty; }
    }
    public int PriceFunds
    {
        get { return PriceFundsProperty.GetValue(); }
    }

    /// <summary>
    /// Set to the number of affects returned for the blueprint, null entries included.
    /// </summary>
    protected readonly IntProperty privateParametersCountProperty = new IntProperty();
    public IntProperty ParametersCountProperty
    {
        get { return privateParametersCountProperty; }
    }
    public int ParametersCount
    {
        get { return ParametersCountProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam1NameProperty = new StringProperty();
    public StringProperty Param1NameProperty
    {
        get { return privateParam1NameProperty; }
    }
    public string Param1Name
    {
        get { return Param1NameProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam1ValueStringProperty = new StringProperty();
    public StringProperty Param1ValueStringProperty
    {
        get { return privateParam1ValueStringProperty; }
    }
    public string Param1ValueString
    {
        get { return Param1ValueStringProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam1AffectProperty = new StringProperty();
    public StringProperty Param1AffectProperty
    {
        get { return privateParam1AffectProperty; }
    }
    public string Param1Affect
    {
        get { return Param1AffectProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam1AffectShortProperty = new StringProperty();
    public StringProperty Param1AffectShortProperty
    {
        get { return privateParam1AffectShortProperty; }
    }
    public string Param1AffectShort
    {
        get { return Param1AffectShortProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam2AffectShortProperty = new StringProperty();
    public StringProperty Param2AffectShortProperty
    {
        get { return privateParam2AffectShortProperty; }
    }
    public string Param2AffectShort
    {
        get { return Param2AffectShortProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam3AffectShortProperty = new StringProperty();
    public StringProperty Param3AffectShortProperty
    {
        get { return privateParam3AffectShortProperty; }
    }
    public string Param3AffectShort
    {
        get { return Param3AffectShortProperty.GetValue(); }
    }

    protected readonly FloatProperty privateParam1ValueWhiteProperty = new FloatProperty();
    public FloatProperty Param1ValueWhiteProperty
    {
        get { return privateParam1ValueWhiteProperty; }
    }
    public float Param1ValueWhite
    {
        get { return Param1ValueWhiteProperty.GetValue(); }
    }

    protected readonly FloatProperty privateParam1ValueColoredProperty = new FloatProperty();
    public FloatProperty Param1ValueColoredProperty
    {
        get { return privateParam1ValueColoredProperty; }
    }
    public float Param1ValueColored
    {
        get { return Param1ValueColoredProperty.GetValue(); }
    }

    protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty();
    public BoolProperty Param1PositiveProperty
    {
        get { return privateParam1PositiveProperty; }
    }
    public bool Param1Positive
    {
        get { return Param1PositiveProperty.GetValue(); }
    }

    protected readonly BoolProperty privateParam1SignProperty = new BoolProperty();
    public BoolProperty Param1SignProperty
    {
        get { return privateParam1SignProperty; }
    }
    public bool Param1Sign
    {
        get { return Param1SignProperty.GetValue(); }
    }


    protected readonly StringProperty privateParam2NameProperty = new StringProperty();
    public StringProperty Param2NameProperty
    {
        get { return privateParam2NameProperty; }
    }
    public string Param2Name
    {
        get { return Param2NameProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam2ValueStringProperty = new StringProperty();
    public StringProperty Param2ValueStringProperty
    {
        get { return privateParam2ValueStringProperty; }
    }
    public string Param2ValueString
    {
        get { return Param2ValueStringProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam2AffectProperty = new StringProperty();
    public StringProperty Param2AffectProperty
    {
        get { return privateParam2AffectProperty; }
    }
    public string Param2Affect
    {
        get { return Param2AffectProperty.GetValue(); }
    }

    protected readonly FloatProperty privateParam2ValueWhiteProperty = new FloatProperty();
    public FloatProperty Param2ValueWhiteProperty
    {
        get { return privateParam2ValueWhiteProperty; }
    }
    public float Param2ValueWhite
    {
        get { return Param2ValueWhiteProperty.GetValue(); }
    }

    protected readonly FloatProperty privateParam2ValueColoredProperty = new FloatProperty();
    public FloatProperty Param2ValueColoredProperty
    {
        get { return privateParam2ValueColoredProperty; }
    }
    public float Param2ValueColored
    {
        get { return Param2ValueColoredProperty.GetValue(); }
    }

    protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty();
    public BoolProperty Param2PositiveProperty
    {
        get { return privateParam2PositiveProperty; }
    }
    public bool Param2Positive
    {
        get { return Param2PositiveProperty.GetValue(); }
    }

    protected readonly BoolProperty privateParam2SignProperty = new BoolProperty();
    public BoolProperty Param2SignProperty
    {
        get { return privateParam2SignProperty; }
    }
    public bool Param2Sign
    {
        get { return Param2SignProperty.GetValue(); }
    }


    protected readonly StringProperty privateParam3NameProperty = new StringProperty();
    public StringProperty Param3NameProperty
    {
        get { return privateParam3NameProperty; }
    }
    public string Param3Name
    {
        get { return Param3NameProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam3ValueStringProperty = new StringProperty();
    public StringProperty Param3ValueStringProperty
    {
        get { return privateParam3ValueStringProperty; }
    }
    public string Param3ValueString
    {
        get { return Param3ValueStringProperty.GetValue(); }
    }

    protected readonly StringProperty privateParam3AffectProperty = new StringProperty();
    public StringProperty Param3AffectProperty
    {
        get { return privateParam3AffectProperty; }
    }
    public string Param3Affect
    {
        get { return Param3AffectProperty.GetValue(); }
    }

    protected readonly FloatProperty privateParam3ValueWhiteProperty = new FloatProperty();
    public FloatProperty Param3ValueWhiteProperty
    {
        get { return privateParam3ValueWhiteProperty; }
    }
    public float Param3ValueWhite
    {
        get { return Param3ValueWhiteProperty.GetValue(); }
    }

    protected readonly FloatProperty privateParam3ValueColoredProperty = new FloatProperty();
    public FloatProperty Param3ValueColoredProperty
    {
        get { return privateParam3ValueColoredProperty; }
    }
    public float Param3ValueColored
    {
        get { return Param3ValueColoredProperty.GetValue(); }
    }

    protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty();
    public BoolProperty Param3PositiveProperty
    {
        get { return privateParam3PositiveProperty; }
    }
    public bool Param3Positive
    {
        get { return Param3PositiveProperty.GetValue(); }
    }

    protected readonly BoolProperty privateParam3SignProperty = new BoolProperty();
    public BoolProperty Param3SignProperty
    {
        get { return privateParam3SignProperty; }
    }
    public bool Param3Sign
    {
        get { return Param3SignProperty.GetValue(); }
    }

    /// <summary>
    /// True when the computed price lists consumables and false when it lists none; left at its
    /// default when the slot constructor had no item.
    /// </summary>
    protected readonly BoolProperty privateNeedConsumableProperty = new BoolProperty();
    public BoolProperty NeedConsumableProperty
    {
        get { return privateNeedConsumableProperty; }
    }
    public bool NeedConsumable
    {
        get { return NeedConsumableProperty.GetValue(); }
    }

    /// <summary>
    /// Sprite name "Consumable-" followed by the first consumable key's name.
    /// </summary>
    protected readonly StringProperty privateNeedConsumableIconProperty = new StringProperty();
    public StringProperty NeedConsumableIconProperty
    {
        get { return privateNeedConsumableIconProperty; }
    }
    public string NeedConsumableIcon
    {
        get { return NeedConsumableIconProperty.GetValue(); }
    }

    /// <summary>
    /// Owned-over-needed text with colour tags, written by both constructors.
    /// </summary>
    protected readonly StringProperty privateNeedConsumableCountStringProperty = new StringProperty();
    public StringProperty NeedConsumableCountStringProperty
    {
        get { return privateNeedConsumableCountStringProperty; }
    }
    public string NeedConsumableCountString
    {
        get { return NeedConsumableCountStringProperty.GetValue(); }
    }

    /// <summary>
    /// Written only by the slot constructor, as "x" followed by the needed amount.
    /// </summary>
    protected readonly StringProperty privateRequiredConsumablesCountStringProperty = new StringProperty();
    public StringProperty RequiredConsumablesCountStringProperty
    {
        get { return privateRequiredConsumablesCountStringProperty; }
    }
    public string RequiredConsumablesCountString
    {
        get { return RequiredConsumablesCountStringProperty.GetValue(); }
    }

    /// <summary>
    /// Set to true by the market constructor for listings whose UserId is 0; never set to false by
    /// this class.
    /// </summary>
    protected readonly Property<bool> privateImportProperty = new Property<bool>();
    public Property<bool> ImportProperty
    {
        get { return privateImportProperty; }
    }
    public bool Import
    {
        get { return ImportProperty.GetValue(); }
        set { ImportProperty.SetValue(value); }
    }

    /// <summary>
    /// For a filled row each ShowArrow flag is the negation of the matching ShowEqualSign flag.
    /// </summary>
    protected readonly Property<bool> privateShowArrow1Property = new Property<bool>();
    public Property<bool> ShowArrow1Property
    {
        get { return privateShowArrow1Property; }
    }
    public bool ShowArrow1
    {
        get { return ShowArrow1Property.GetValue(); }
        set { ShowArrow1Property.SetValue(value); }
    }

    protected readonly Property<bool> privateShowArrow2Property = new Property<bool>();
    public Property<bool> ShowArrow2Property
    {
        get { return privateShowArrow2Property; }
    }
    public bool ShowArrow2
    {
        get { return ShowArrow2Property.GetValue(); }
        set { ShowArrow2Property.SetValue(value); }
    }

    protected readonly Property<bool> privateShowArrow3Property = new Property<bool>();
    public Property<bool> ShowArrow3Property
    {
        get { return privateShowArrow3Property; }
    }
    public bool ShowArrow3
    {
        get { return ShowArrow3Property.GetValue(); }
        set { ShowArrow3Property.SetValue(value); }
    }

    protected readonly Property<bool> privateShowEqualSign1Property = new Property<bool>();
    public Property<bool> ShowEqualSign1Property
    {
        get { return privateShowEqualSign1Property; }
    }
    public bool ShowEqualSign1
    {
        get { return ShowEqualSign1Property.GetValue(); }
        set { ShowEqualSign1Property.SetValue(value); }
    }

    protected readonly Property<bool> privateShowEqualSign2Property = new Property<bool>();
    public Property<bool> ShowEqualSign2Property
    {
        get { return privateShowEqualSign2Property; }
    }
    public bool ShowEqualSign2
    {
        get { return ShowEqualSign2Property.GetValue(); }
        set { ShowEqualSign2Property.SetValue(value); }
    }

    protected readonly Property<bool> privateShowEqualSign3Property = new Property<bool>();
    public Property<bool> ShowEqualSign3Property
    {
        get { return privateShowEqualSign3Property; }
    }
    public bool ShowEqualSign3
    {
        get { return ShowEqualSign3Property.GetValue(); }
        set { ShowEqualSign3Property.SetValue(value); }
    }

    /// <summary>
    /// Starts false; the slot constructor turns on at most one of the three slot flags, and the
    /// market constructor sets none of them.
    /// </summary>
    protected readonly Property<bool> privateShowItemSlotProperty = new Property<bool>(false);
    public Property<bool> ShowItemSlotProperty
    {
        get { return privateShowItemSlotProperty; }
    }
    public bool ShowItemSlot
    {
        get { return ShowItemSlotProperty.GetValue(); }
        set { ShowItemSlotProperty.SetValue(value); }
    }

    protected readonly Property<bool> privateShowEmptySlotProperty = new Property<bool>(false);
    public Property<bool> ShowEmptySlotProperty
    {
        get { return privateShowEmptySlotProperty; }
    }
    public bool ShowEmptySlot
    {
        get { return ShowEmptySlotProperty.GetValue(); }
        set { ShowEmptySlotProperty.SetValue(value); }
    }

    protected readonly Property<bool> privateShowLockedSlotProperty = new Property<bool>(false);
    public Property<bool> ShowLockedSlotProperty
    {
        get { return privateShowLockedSlotProperty; }
    }
    public bool ShowLockedSlot
    {
        get { return ShowLockedSlotProperty.GetValue(); }
        set { ShowLockedSlotProperty.SetValue(value); }
    }
}
