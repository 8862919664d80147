/*
 * Holds the bindable state of a market listing screen: a collection of VMMarketItem view models
 * plus many EZData properties describing one item's flags, up to three parameters, consumables,
 * prices and lock states. SetMarketItemList rebuilds the collection from network MarketItem
 * records, using a stock car and a slot price read once from the injected Settings. It then
 * selects the first entry through SetCurrent and reports it to the caller's callback. SetCurrent
 * keeps each item's Selected flag and the collection's selection index in step. Every field has a
 * public accessor returning the property object and a value getter; five also have value setters.
 */
using System.Collections.Generic;

using EZData;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Each piece of state follows one pattern: a readonly field created at construction, an accessor
/// returning that property object, and a getter reading its value. Because the fields are readonly,
/// the property objects themselves never change, only their values, so a binding made once stays
/// valid for the life of the context.
/// </summary>
public class VMMarketListContext : Context
{
    /// <summary>
    /// Refilled in place rather than replaced: SetMarketItemList clears and repopulates this same
    /// collection, so anything holding MarketItemList keeps seeing the current list.
    /// </summary>
    protected readonly Collection<VMMarketItem> privateMarketItemListProperty = new Collection<VMMarketItem>(false);

    /// <summary>
    /// Only the empty-list branch of SetMarketItemList writes this in this class, setting it false;
    /// a non-empty list leaves whatever value it already had.
    /// </summary>
    protected readonly BoolProperty privateShowSelectedProperty = new BoolProperty();

    /// <summary>
    /// Three independent flags; this class never reads them or derives one from another, so any
    /// combination can be set.
    /// </summary>
    protected readonly BoolProperty privatePlusPoint1Property = new BoolProperty();
    protected readonly BoolProperty privatePlusPoint2Property = new BoolProperty();
    protected readonly BoolProperty privatePlusPoint3Property = new BoolProperty();

    protected readonly Property<string> privateBlueprintIconProperty = new Property<string>();

    /// <summary>
    /// Separate flags with no logic linking them here; setting one does not clear the others.
    /// </summary>
    protected readonly BoolProperty privateAntriebProperty = new BoolProperty();
    protected readonly BoolProperty privateDecProperty = new BoolProperty();
    protected readonly BoolProperty privateGtProperty = new BoolProperty();
    protected readonly BoolProperty privateScaProperty = new BoolProperty();
    protected readonly BoolProperty privateTokyoProperty = new BoolProperty();
    protected readonly BoolProperty privateEpProperty = new BoolProperty();
    /// <summary>
    /// Unlike its neighbours this field is private, so a subclass can reach it only through
    /// CarbonProperty.
    /// </summary>
    private readonly BoolProperty privateCarbonProperty = new BoolProperty();

    protected readonly IntProperty privateBlueprintTypeProperty = new IntProperty();
    protected readonly IntProperty privateBlueprintCategoryProperty = new IntProperty();
    protected readonly Property<string> privateGridPatternProperty = new Property<string>();

    protected readonly IntProperty privatePriceFundsProperty = new IntProperty();

    /// <summary>
    /// Stored apart from the three parameter groups below; nothing in this class ties the count to
    /// how many groups hold data, so whoever writes them must keep the two consistent.
    /// </summary>
    protected readonly IntProperty privateParametersCountProperty = new IntProperty();

    /// <summary>
    /// Parameter one uses seven properties: name, value text, affect text, two floats and two
    /// flags. Parameter two repeats the same set, and parameter three does too, though its fields
    /// are split around the short-affect block.
    /// </summary>
    protected readonly StringProperty privateParam1NameProperty = new StringProperty();
    protected readonly StringProperty privateParam1ValueStringProperty = new StringProperty();
    protected readonly StringProperty privateParam1AffectProperty = new StringProperty();
    protected readonly FloatProperty privateParam1ValueWhiteProperty = new FloatProperty();
    protected readonly FloatProperty privateParam1ValueColoredProperty = new FloatProperty();
    protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty();
    protected readonly BoolProperty privateParam1SignProperty = new BoolProperty();

    protected readonly StringProperty privateParam2NameProperty = new StringProperty();
    protected readonly StringProperty privateParam2ValueStringProperty = new StringProperty();
    protected readonly StringProperty privateParam2AffectProperty = new StringProperty();
    protected readonly FloatProperty privateParam2ValueWhiteProperty = new FloatProperty();
    protected readonly FloatProperty privateParam2ValueColoredProperty = new FloatProperty();
    protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty();
    protected readonly BoolProperty privateParam2SignProperty = new BoolProperty();

    protected readonly StringProperty privateParam3NameProperty = new StringProperty();
    protected readonly StringProperty privateParam3ValueStringProperty = new StringProperty();
    protected readonly StringProperty privateParam3AffectProperty = new StringProperty();

    /// <summary>
    /// Short affect texts for all three parameters, kept alongside the full affect strings rather
    /// than derived from them.
    /// </summary>
    protected readonly StringProperty privateParam1AffectShortProperty = new StringProperty();
    protected readonly StringProperty privateParam2AffectShortProperty = new StringProperty();
    protected readonly StringProperty privateParam3AffectShortProperty = new StringProperty();

    /// <summary>
    /// The float and flag half of parameter three, matching the layout of the first two groups.
    /// </summary>
    protected readonly FloatProperty privateParam3ValueWhiteProperty = new FloatProperty();
    protected readonly FloatProperty privateParam3ValueColoredProperty = new FloatProperty();
    protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty();
    protected readonly BoolProperty privateParam3SignProperty = new BoolProperty();

    /// <summary>
    /// The flag and its two strings are independent properties; clearing the flag does not clear
    /// the icon or count text.
    /// </summary>
    protected readonly BoolProperty privateNeedConsumableProperty = new BoolProperty();
    protected readonly StringProperty privateNeedConsumableIconProperty = new StringProperty();
    protected readonly StringProperty privateNeedConsumableCountStringProperty = new StringProperty();

    protected readonly StringProperty privateNodeNameProperty = new StringProperty();
    protected readonly StringProperty privateCarNameProperty = new StringProperty();
    /// <summary>
    /// Held as text, separate from the integer PriceFunds and RecallPrice values, so no conversion
    /// happens here between them.
    /// </summary>
    protected readonly StringProperty privateMarketItemPriceProperty = new StringProperty();
    
    /// <summary>
    /// The only field with an underscore prefix; unlike most others its value can be written
    /// through the public ListContents setter.
    /// </summary>
    private readonly Property<string> _privateListContentsProperty = new Property<string>();

    protected readonly StringProperty privateSellerNameProperty = new StringProperty();

    /// <summary>
    /// Constructed with true, so the buy button binding starts enabled before any value is written.
    /// </summary>
    protected readonly Property<bool> privateEnableBuyButtonProperty = new Property<bool>(true);

    /// <summary>
    /// Eight fixed string slots rather than a collection; adding a ninth would need a new field and
    /// accessor pair.
    /// </summary>
    protected readonly StringProperty privateConsumable1Property = new StringProperty();
    protected readonly StringProperty privateConsumable2Property = new StringProperty();
    protected readonly StringProperty privateConsumable3Property = new StringProperty();
    protected readonly StringProperty privateConsumable4Property = new StringProperty();
    protected readonly StringProperty privateConsumable5Property = new StringProperty();
    protected readonly StringProperty privateConsumable6Property = new StringProperty();
    protected readonly StringProperty privateConsumable7Property = new StringProperty();
    protected readonly StringProperty privateConsumable8Property = new StringProperty();

    /// <summary>
    /// One of the writable flags; the AvailableForAuction setter pushes its value through this
    /// property.
    /// </summary>
    protected readonly Property<bool> privateAvailableForAuctionProperty = new Property<bool>();

    protected readonly Property<bool> privateLockedProperty = new Property<bool>();

    protected readonly IntProperty privateRecallPriceProperty = new IntProperty();
    
    protected readonly Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D>();

    /// <summary>
    /// Constructed with true, so the profile counts as locked until IsProfileLocked is set to
    /// false.
    /// </summary>
    protected readonly Property<bool> privateIsProfileLockedProperty = new Property<bool>(true);

    /// <summary>
    /// Rebuilds MarketItemList from marketItems and, when the list is non-empty, selects its first
    /// entry and passes it to callback. The callback is also handed to every VMMarketItem, so the
    /// same delegate serves later selections. A null marketItems throws at the loop, and a null
    /// callback throws once any item exists. Example: three records give three view models, index 0
    /// selected and reported once by this method, the other two unselected.
    /// </summary>
    public void SetMarketItemList(List<MarketItem> marketItems, System.Action<VMMarketItem> callback)
    {
        // Resolved once per call, so every item built below shares the same stock car and slot
        // price.
        var settings = DependencyInjector.Resolve<Settings>();
        // Each link of this chain must be present; if the profile has no current car the method
        // fails here before the list is touched.
        var stockCar = settings.Profile.PlayerCars.CurrentCar.StockCar;
        // Priced once and passed to every VMMarketItem, not looked up per item.
        var additionSlotPrice = settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);

        // Cleared first so the new records replace the old list; without it repeated calls would
        // append duplicates.
        MarketItemList.Clear();
        foreach (var item in marketItems)
        {
            // Items keep the order of marketItems, so index 0 below is the first network record.
            MarketItemList.Add(new VMMarketItem(item, stockCar, additionSlotPrice, callback));
        }
        
        // marketItems.Count equals the collection's count here because each record added exactly
        // one view model.
        if (marketItems.Count > 0)
        {
            var item = MarketItemList.GetItem(0);
            // Selection is set before callback runs, so the callback sees item 0 already marked
            // Selected and chosen in the collection.
            SetCurrent(item);
            callback(item);
        }
        else
        {
            // The empty case only hides the selection; it does not invoke callback, so callers get
            // no notification for an empty list.
            ShowSelectedProperty.SetValue(false, true);
        }
    }

    /// <summary>
    /// Walks the whole collection so every item's Selected flag is rewritten, not just the new one.
    /// If nothing matches, for example with a null argument, all flags become false and SelectItem
    /// is not called.
    /// </summary>
    public void SetCurrent(VMMarketItem marketItem)
    {
        for (int i = 0; i < MarketItemList.ItemsCount; ++i)
        {
            var item = MarketItemList.GetItem(i);
            // Matching uses Equals, so whatever equality VMMarketItem defines decides which entry
            // is selected.
            item.Selected = item.Equals(marketItem);
            if (item.Selected)
            {
                // Called for every matching index; if several items compare equal, each is passed
                // to SelectItem in order.
                MarketItemList.SelectItem(i);
            }
        }
    }

    /// <summary>
    /// Returns the same collection instance every time; SetMarketItemList and SetCurrent operate on
    /// it directly.
    /// </summary>
    public Collection<VMMarketItem> MarketItemList { get { return privateMarketItemListProperty; } }

    public BoolProperty ShowSelectedProperty { get { return privateShowSelectedProperty; } }
    /// <summary>
    /// Getter only; the value changes through ShowSelectedProperty, as SetMarketItemList does.
    /// </summary>
    public bool ShowSelected { get { return ShowSelectedProperty.GetValue(); } }

    public BoolProperty PlusPoint1Property { get { return privatePlusPoint1Property; } }
    public bool PlusPoint1 { get { return PlusPoint1Property.GetValue(); } }
    public BoolProperty PlusPoint2Property { get { return privatePlusPoint2Property; } }
    public bool PlusPoint2 { get { return PlusPoint2Property.GetValue(); } }
    public BoolProperty PlusPoint3Property { get { return privatePlusPoint3Property; } }
    public bool PlusPoint3 { get { return PlusPoint3Property.GetValue(); } }

    public Property<string> BlueprintIconProperty { get { return privateBlueprintIconProperty; } }
    public string BlueprintIcon { get { return BlueprintIconProperty.GetValue(); } }

    public BoolProperty AntriebProperty { get { return privateAntriebProperty; } }
    public bool Antrieb { get { return AntriebProperty.GetValue(); } }
    public BoolProperty DecProperty { get { return privateDecProperty; } }
    public bool Dec { get { return DecProperty.GetValue(); } }
    public BoolProperty GtProperty { get { return privateGtProperty; } }
    public bool Gt { get { return GtProperty.GetValue(); } }
    public BoolProperty ScaProperty { get { return privateScaProperty; } }
    public bool Sca { get { return ScaProperty.GetValue(); } }
    public BoolProperty TokyoProperty { get { return privateTokyoProperty; } }
    public bool Tokyo { get { return TokyoProperty.GetValue(); } }
    public BoolProperty EpProperty { get { return privateEpProperty; } }
    public bool Ep { get { return EpProperty.GetValue(); } }
    public BoolProperty CarbonProperty { get { return privateCarbonProperty; } }
    public bool Carbon { get { return CarbonProperty.GetValue(); } }

    public IntProperty BlueprintTypeProperty { get { return privateBlueprintTypeProperty; } }
    public int BlueprintType { get { return BlueprintTypeProperty.GetValue(); } }
    public IntProperty BlueprintCategoryProperty { get { return privateBlueprintCategoryProperty; } }
    public int BlueprintCategory { get { return BlueprintCategoryProperty.GetValue(); } }
    public Property<string> GridPatternProperty { get { return privateGridPatternProperty; } }
    public string GridPattern { get { return GridPatternProperty.GetValue(); } }

    public IntProperty PriceFundsProperty { get { return privatePriceFundsProperty; } }
    public int PriceFunds { get { return PriceFundsProperty.GetValue(); } }

    /// <summary>
    /// Readable as an int, while the parameter groups it describes are strings, floats and flags.
    /// </summary>
    public IntProperty ParametersCountProperty { get { return privateParametersCountProperty; } }
    public int ParametersCount { get { return ParametersCountProperty.GetValue(); } }

    public StringProperty Param1NameProperty { get { return privateParam1NameProperty; } }
    public string Param1Name { get { return Param1NameProperty.GetValue(); } }
    public StringProperty Param1ValueStringProperty { get { return privateParam1ValueStringProperty; } }
    public string Param1ValueString { get { return Param1ValueStringProperty.GetValue(); } }
    public StringProperty Param1AffectProperty { get { return privateParam1AffectProperty; } }
    public string Param1Affect { get { return Param1AffectProperty.GetValue(); } }
    public FloatProperty Param1ValueWhiteProperty { get { return privateParam1ValueWhiteProperty; } }
    public float Param1ValueWhite { get { return Param1ValueWhiteProperty.GetValue(); } }
    public FloatProperty Param1ValueColoredProperty { get { return privateParam1ValueColoredProperty; } }
    public float Param1ValueColored { get { return Param1ValueColoredProperty.GetValue(); } }
    public BoolProperty Param1PositiveProperty { get { return privateParam1PositiveProperty; } }
    public bool Param1Positive { get { return Param1PositiveProperty.GetValue(); } }
    public BoolProperty Param1SignProperty { get { return privateParam1SignProperty; } }
    public bool Param1Sign { get { return Param1SignProperty.GetValue(); } }

    public StringProperty Param2NameProperty { get { return privateParam2NameProperty; } }
    public string Param2Name { get { return Param2NameProperty.GetValue(); } }
    public StringProperty Param2ValueStringProperty { get { return privateParam2ValueStringProperty; } }
    public string Param2ValueString { get { return Param2ValueStringProperty.GetValue(); } }
    public StringProperty Param2AffectProperty { get { return privateParam2AffectProperty; } }
    public string Param2Affect { get { return Param2AffectProperty.GetValue(); } }
    public FloatProperty Param2ValueWhiteProperty { get { return privateParam2ValueWhiteProperty; } }
    public float Param2ValueWhite { get { return Param2ValueWhiteProperty.GetValue(); } }
    public FloatProperty Param2ValueColoredProperty { get { return privateParam2ValueColoredProperty; } }
    public float Param2ValueColored { get { return Param2ValueColoredProperty.GetValue(); } }
    public BoolProperty Param2PositiveProperty { get { return privateParam2PositiveProperty; } }
    public bool Param2Positive { get { return Param2PositiveProperty.GetValue(); } }
    public BoolProperty Param2SignProperty { get { return privateParam2SignProperty; } }
    public bool Param2Sign { get { return Param2SignProperty.GetValue(); } }

    public StringProperty Param3NameProperty { get { return privateParam3NameProperty; } }
    public string Param3Name { get { return Param3NameProperty.GetValue(); } }
    public StringProperty Param3ValueStringProperty { get { return privateParam3ValueStringProperty; } }
    public string Param3ValueString { get { return Param3ValueStringProperty.GetValue(); } }
    public StringProperty Param3AffectProperty { get { return privateParam3AffectProperty; } }
    public string Param3Affect { get { return Param3AffectProperty.GetValue(); } }

    public StringProperty Param1AffectShortProperty { get { return privateParam1AffectShortProperty; } }
    public string Param1AffectShort { get { return Param1AffectShortProperty.GetValue(); } }
    public StringProperty Param2AffectShortProperty { get { return privateParam2AffectShortProperty; } }
    public string Param2AffectShort { get { return Param2AffectShortProperty.GetValue(); } }
    public StringProperty Param3AffectShortProperty { get { return privateParam3AffectShortProperty; } }
    public string Param3AffectShort { get { return Param3AffectShortProperty.GetValue(); } }

    public FloatProperty Param3ValueWhiteProperty { get { return privateParam3ValueWhiteProperty; } }
    public float Param3ValueWhite { get { return Param3ValueWhiteProperty.GetValue(); } }
    public FloatProperty Param3ValueColoredProperty { get { return privateParam3ValueColoredProperty; } }
    public float Param3ValueColored { get { return Param3ValueColoredProperty.GetValue(); } }
    public BoolProperty Param3PositiveProperty { get { return privateParam3PositiveProperty; } }
    public bool Param3Positive { get { return Param3PositiveProperty.GetValue(); } }
    public BoolProperty Param3SignProperty { get { return privateParam3SignProperty; } }
    public bool Param3Sign { get { return Param3SignProperty.GetValue(); } }

    public BoolProperty NeedConsumableProperty { get { return privateNeedConsumableProperty; } }
    public bool NeedConsumable { get { return NeedConsumableProperty.GetValue(); } }
    public StringProperty NeedConsumableIconProperty { get { return privateNeedConsumableIconProperty; } }
    public string NeedConsumableIcon { get { return NeedConsumableIconProperty.GetValue(); } }
    public StringProperty NeedConsumableCountStringProperty { get { return privateNeedConsumableCountStringProperty; } }
    public string NeedConsumableCountString { get { return NeedConsumableCountStringProperty.GetValue(); } }

    public StringProperty NodeNameProperty { get { return privateNodeNameProperty; } }
    public string NodeName { get { return NodeNameProperty.GetValue(); } }
    public StringProperty CarNameProperty { get { return privateCarNameProperty; } }
    public string CarName { get { return CarNameProperty.GetValue(); } }
    public StringProperty MarketItemPriceProperty { get { return privateMarketItemPriceProperty; } }
    public string MarketItemPrice { get { return MarketItemPriceProperty.GetValue(); } }

    public Property<string> ListContentsProperty { get { return _privateListContentsProperty; } }
    /// <summary>
    /// One of five value setters in the class; it writes through the property with true as the
    /// second argument, as every setter here does.
    /// </summary>
    public string ListContents { get { return ListContentsProperty.GetValue(); } set { ListContentsProperty.SetValue(value, true); } }

    public StringProperty SellerNameProperty { get { return privateSellerNameProperty; } }
    public string SellerName { get { return SellerNameProperty.GetValue(); } }

    public Property<bool> EnableBuyButtonProperty { get { return privateEnableBuyButtonProperty; } }
    /// <summary>
    /// Overwrites the enabled-by-default state set at construction.
    /// </summary>
    public bool EnableBuyButton { get { return EnableBuyButtonProperty.GetValue(); } set { EnableBuyButtonProperty.SetValue(value, true); } }

    public StringProperty Consumable1Property { get { return privateConsumable1Property; } }
    public string Consumable1 { get { return Consumable1Property.GetValue(); } }
    public StringProperty Consumable2Property { get { return privateConsumable2Property; } }
    public string Consumable2 { get { return Consumable2Property.GetValue(); } }
    public StringProperty Consumable3Property { get { return privateConsumable3Property; } }
    public string Consumable3 { get { return Consumable3Property.GetValue(); } }
    public StringProperty Consumable4Property { get { return privateConsumable4Property; } }
    public string Consumable4 { get { return Consumable4Property.GetValue(); } }
    public StringProperty Consumable5Property { get { return privateConsumable5Property; } }
    public string Consumable5 { get { return Consumable5Property.GetValue(); } }
    public StringProperty Consumable6Property { get { return privateConsumable6Property; } }
    public string Consumable6 { get { return Consumable6Property.GetValue(); } }
    public StringProperty Consumable7Property { get { return privateConsumable7Property; } }
    public string Consumable7 { get { return Consumable7Property.GetValue(); } }
    public StringProperty Consumable8Property { get { return privateConsumable8Property; } }
    public string Consumable8 { get { return Consumable8Property.GetValue(); } }

    public Property<bool> AvailableForAuctionProperty { get { return privateAvailableForAuctionProperty; } }
    /// <summary>
    /// Writes through AvailableForAuctionProperty, so bindings on that property see the change.
    /// </summary>
    public bool AvailableForAuction { get { return AvailableForAuctionProperty.GetValue(); } set { AvailableForAuctionProperty.SetValue(value, true); } }
    
    public Property<bool> LockedProperty { get { return privateLockedProperty; } }
    /// <summary>
    /// Same pattern as the other setters; the value lives only in LockedProperty.
    /// </summary>
    public bool Locked { get { return LockedProperty.GetValue(); } set { LockedProperty.SetValue(value, true); } }

    public IntProperty RecallPriceProperty { get { return privateRecallPriceProperty; } }
    /// <summary>
    /// Integer value with no setter here; it changes only through RecallPriceProperty.
    /// </summary>
    public int RecallPrice { get { return RecallPriceProperty.GetValue(); } }

    public Property<Texture2D> BrandTextureProperty { get { return privateBrandTextureProperty; } }
    /// <summary>
    /// Returns whatever texture the property holds, which stays null until something is written to
    /// BrandTextureProperty.
    /// </summary>
    public Texture2D BrandTexture { get { return BrandTextureProperty.GetValue(); } }

    public Property<bool> IsProfileLockedProperty { get { return privateIsProfileLockedProperty; } }
    /// <summary>
    /// Setting false is the only way shown to move this flag off its locked starting value.
    /// </summary>
    public bool IsProfileLocked { get { return IsProfileLockedProperty.GetValue(); } set { IsProfileLockedProperty.SetValue(value, true); } }
}
