/*
 * Turns one auction slot into bindable data for a view: which of the empty, locked or item panels
 * shows, the blueprint icon and type, up to three effect rows, the upgrade price with its first
 * consumable, a producer icon and a background pattern. The constructor injects dependencies and
 * stores its arguments. With an inventory item, it fills the effect rows and producer icon first,
 * then the price and consumable fields, then the panel flags and pattern. Without one, it only
 * sets the empty or locked flags. UpdateSlotType later changes only the panel flags, and
 * SelectThisMarketItem passes the instance back through the callback given at construction. Each
 * bound value pairs a private readonly EZData property object, which views bind to and this class
 * writes, with a read-only getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using Upgrades = EVTELIX.Upgrades;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// N2O auction item Extended Info.
/// </summary>
public class VMAuctionItem : EZData.Context
{
    [Inject]
    private MarketManager marketManager;
    /// <summary>
    /// Filled by DependencyInjector.InjectObject in the constructor. It is read for the player's
    /// consumable count and passed to Upgrade.GetAffections, so any use before injection would see
    /// null.
    /// </summary>
    [Inject]
    private Settings settings;

    private Int16? schema;
    /// <summary>
    /// Set once in the constructor. The upgrade price and the assembly lookup in FillParametersRaw
    /// both read Car.Upgrades through it, so a slot with an inventory item needs a non-null car.
    /// </summary>
    public readonly Car Car;

    /// <summary>
    /// May be null. SelectThisMarketItem checks it before invoking, so a slot built without a
    /// callback simply ignores clicks.
    /// </summary>
    private Action<VMAuctionItem> onClickCallback;

    /// <summary>
    /// Builds the view model for one auction slot. Only a non-null inventoryItem fills the stats,
    /// price and consumable fields; without it the slot shows as empty or locked depending on
    /// itemType, and every other itemType shows nothing at all.
    /// </summary>
    public VMAuctionItem(Guid itemGuid, AuctionItemType itemType, InventoryItem inventoryItem, Car car, Price marketSlotPrice, int price, Action<VMAuctionItem> callback)
    {
        // Injection runs first because the constructor reads settings below; if it ran later, the
        // consumable lookup would hit a null field.
        DependencyInjector.InjectObject(this);

        this.ItemGuid = itemGuid;
        this.Type = itemType;
        this.Car = car;
        this.MarketSlotPrice = marketSlotPrice;
        this.InventoryItem = inventoryItem;

        this.CurrentAuctionPrice = price;

        this.onClickCallback = callback;

        // The inventory branch takes priority over itemType, so a non-null item is always shown as
        // a sale slot, even if itemType says empty or locked.
        if (inventoryItem != null)
        {
            // Only slots with an item get an Id. Empty and locked slots keep the int default of 0.
            this.Id = InventoryItem.Id;
            // PlusPoints feeds both the blueprint type and the grid background below, so the same
            // number decides both visuals.
            BlueprintTypeProperty.SetValue(InventoryItem.UpgradeBlueprint.PlusPoints);
            // The icon key joins the category and unit as integers, e.g. category 2 and unit 5
            // give "c2p5".
            BlueprintIconProperty.SetValue("c" + (int)InventoryItem.UpgradeBlueprint.Category + "p" + (int)InventoryItem.UpgradeBlueprint.Unit);

            // This must run before the price is computed because it also sets ProducerIcon. It
            // needs Car, assigned above, to look up the upgrade assembly.
            FillParametersRaw();

            // This is the upgrade price for this car, not the auction listing price. That one
            // comes from the price argument and is kept in CurrentAuctionPrice.
            Price = Upgrade.GetUpgradePrice(Car, InventoryItem.UpgradeBlueprint.Category, InventoryItem.UpgradeBlueprint.Unit, InventoryItem.UpgradeBlueprint.PlusPoints);
            // Only the amount goes to the bound value. The full Price object stays on the Price
            // property for the consumable checks that follow.
            PriceFundsProperty.SetValue(Price.Amount);

            // Only the first consumable in the price is shown. Any further consumables get no icon
            // or count on this slot.
            if (Price.HaveConsumables())
            {
                NeedConsumableProperty.SetValue(true);
                // Each consumable entry is a key and value pair. The key picks both the icon name
                // and the profile count, and the value is the amount required.
                var keyValue = Price.Consumables.First();
                // The icon name is the fixed prefix followed by the key's ToString text.
                NeedConsumableIconProperty.SetValue("Consumable-" + keyValue.Key.ToString());
                // The owned amount is read from the player's profile through the injected
                // settings, not from the inventory item.
                int currentAmount = settings.Profile.GetConsumable(keyValue.Key);

                // The owned count is green when it covers the requirement and red otherwise, in
                // "owned/needed" form. For example, owning 3 of 5 shows a red 3 followed by "/5".
                if (currentAmount >= keyValue.Value)
                {
                    // The "[-]" tag closes the colour, so only the owned number is tinted and
                    // "/needed" keeps the label's own colour.
                    NeedConsumableCountStringProperty.SetValue("[00FF00]" + currentAmount + "[-]/" + keyValue.Value);
                }
                else
                {
                    NeedConsumableCountStringProperty.SetValue("[FF0000]" + currentAmount + "[-]/" + keyValue.Value);
                }
            }
            else
            {
                // Only the flag is cleared here. The icon and count strings are left unset for
                // items whose price needs no consumables.
                NeedConsumableProperty.SetValue(false);
            }

            // This is called regardless of itemType, which is why a non-null item wins over the
            // empty and locked cases.
            SetAuctionSaleSlot();
            // The pattern name appends PlusPoints directly. For example, PlusPoints 3 gives
            // "bg_node_3", the same number that went into BlueprintType.
            GridPatternProperty.SetValue("bg_node_" + InventoryItem.UpgradeBlueprint.PlusPoints);
        }
        else if (itemType == AuctionItemType.EmptySlotItem)
        {
            SetEmptySlot();
        }
        else if (itemType == AuctionItemType.LockedItem)
        {
            SetLockSlot();
        }
    }

    /// <summary>
    /// Set from the constructor's price argument and not changed anywhere in this class.
    /// </summary>
    public int CurrentAuctionPrice { get; private set; }

    /// <summary>
    /// Null for empty and locked slots. Every read of its blueprint in this class sits inside the
    /// constructor's non-null branch or FillParametersRaw, which is called only from there.
    /// </summary>
    public InventoryItem InventoryItem { get; private set; }

    public int Id { get; private set; }

    /// <summary>
    /// Null for slots built without an inventory item, since only that branch computes it.
    /// </summary>
    public Price Price { get; private set; }

    public Price MarketSlotPrice { get; private set; }

    /// <summary>
    /// Comes straight from the constructor's argument and is not touched again, so it identifies
    /// the slot across UpdateSlotType calls.
    /// </summary>
    public Guid ItemGuid { get; private set; }

    /// <summary>
    /// This can disagree with what is shown. A non-null item built with EmptySlotItem keeps that
    /// Type while the item panel is visible.
    /// </summary>
    public AuctionItemType Type { get; private set; }

    /// <summary>
    /// Null for slots without an item. It is an empty string when the primary attribute matches no
    /// case in FillParametersRaw.
    /// </summary>
    public string ProducerIcon { get; private set; }

    /// <summary>
    /// Switches the slot's visual state after construction. CommonItem shows the item panel but
    /// does not refill the stats, so they keep whatever the constructor set.
    /// </summary>
    public void UpdateSlotType(AuctionItemType itemType)
    {
        // Type is stored before the flags change, so it is updated even for values that none of
        // the branches below handle.
        this.Type = itemType;

        // Any value other than these three leaves all panel flags as they were.
        if (itemType == AuctionItemType.CommonItem)
        {
            SetAuctionSaleSlot();
        }
        else if (itemType == AuctionItemType.EmptySlotItem)
        {
            SetEmptySlot();
        }
        else if (itemType == AuctionItemType.LockedItem)
        {
            SetLockSlot();
        }
    }

    /// <summary>
    /// Each of the three Set*Slot methods turns on exactly one of the empty, locked and item flags,
    /// so the bound views never overlap.
    /// </summary>
    public void SetEmptySlot()
    {
        ShowEmptySlotProperty.SetValue(true);
        ShowLockedSlotProperty.SetValue(false);
        ShowItemSlotProperty.SetValue(false);
    }

    /// <summary>
    /// Uses the same three flags as SetEmptySlot, with the locked one on instead.
    /// </summary>
    public void SetLockSlot()
    {
        ShowLockedSlotProperty.SetValue(true);
        ShowEmptySlotProperty.SetValue(false);
        ShowItemSlotProperty.SetValue(false);
    }

    public void SetAuctionSaleSlot()
    {
        ShowItemSlotProperty.SetValue(true);
        ShowEmptySlotProperty.SetValue(false);
        ShowLockedSlotProperty.SetValue(false);
    }

    /// <summary>
    /// Fills at most three parameter rows. A fourth parameter from GetAffections would index past
    /// the fixed three-element arrays and throw.
    /// </summary>
    private void FillParametersRaw()
    {
        // The list length sets how many rows get filled; the loop below writes one row per entry
        // in list order.
        List<Upgrade.Parameter> parameters = Upgrade.GetAffections(settings, this.InventoryItem.UpgradeBlueprint);

        // The full count is stored, null entries included, so it can exceed the number of rows
        // that show text. Rows past the count are not written and keep their previous values.
        ParametersCountProperty.SetValue(parameters.Count);

        // Position in these arrays is the row number minus one. For example, index 0 writes the
        // Param1 properties.
        EZData.StringProperty[] name = { Param1NameProperty, Param2NameProperty, Param3NameProperty };
        EZData.StringProperty[] affect = { Param1AffectProperty, Param2AffectProperty, Param3AffectProperty };
        EZData.BoolProperty[] positive = { Param1PositiveProperty, Param2PositiveProperty, Param3PositiveProperty };
        EZData.BoolProperty[] sign = { Param1SignProperty, Param2SignProperty, Param3SignProperty };

        // A null parameter still takes up its row and clears it, so later parameters keep their
        // positions.
        int index = 0;
        foreach (Upgrade.Parameter parameter in parameters)
        {
            if (parameter != null)
            {
                // Positiveness and sign are computed from the parameter itself with fixed flag
                // arguments. They are not derived from the affect text.
                positive[index].SetValue(parameter.GetPositiveness(false, true));
                sign[index].SetValue(parameter.GetSign(false, true));
                // The row name is the localized form of the parameter's attribute.
                name[index].SetValue(parameter.Attribute.Localize());
                affect[index].SetValue(parameter.GetAffectText(false, true, true));
            }
            else
            {
                name[index].SetValue(string.Empty);
                affect[index].SetValue(string.Empty);
                positive[index].SetValue(false);
                sign[index].SetValue(false);
            }
            // The index advances on every entry, including null ones, so the second list entry
            // always lands in row 2.
            index++;
        }

        // The producer icon is chosen from the primary attribute of the car's upgrade assembly for
        // this category. Attributes not listed leave it as an empty string.
        UpgradeAttribute primeAttribute = Upgrades.GetUpgradeAssembly(Car.Upgrades, this.InventoryItem.UpgradeBlueprint.Category).Primary;

        // This is reset before the switch so an unmatched attribute yields an empty string rather
        // than null.
        this.ProducerIcon = "";
        switch (primeAttribute)
        {
            case UpgradeAttribute.WEIGHT:
                this.ProducerIcon = "Tokyo_Auto_Zaibatsu";
                break;
            case UpgradeAttribute.GRIP:
                this.ProducerIcon = "SCA Pneumatique2";
                break;
            case UpgradeAttribute.DURABILITY:
                this.ProducerIcon = "Evan Parson Ltd";
                break;
            case UpgradeAttribute.TORQUE:
                this.ProducerIcon = "Antrieb AG2";
                break;
            // Both nitro attributes map to the same icon.
            case UpgradeAttribute.NITRO_TORQUE:
                this.ProducerIcon = "carbon";
                break;
            case UpgradeAttribute.NITRO_DURATION:
                this.ProducerIcon = "carbon";
                break;
            // Shift time reuses the icon chosen for WEIGHT.
            case UpgradeAttribute.SHIFT_TIME:
                this.ProducerIcon = "Tokyo_Auto_Zaibatsu";
                break;
        }
    }

    /// <summary>
    /// Selected notifies listeners on set, so bound views refresh when the selection changes.
    /// </summary>
    private readonly EZData.Property<bool> privateSelectedProperty = new EZData.Property<bool>();
    /// <summary>
    /// Views bind to this object. Writes through Selected go to it with notification.
    /// </summary>
    public EZData.Property<bool> SelectedProperty
    {
        get
        {
            return this.privateSelectedProperty;
        }
    }

    public bool Selected
    {
        get
        {
            return this.SelectedProperty.GetValue();
        }

        set
        {
            this.SelectedProperty.SetValue(value, notify: true);
        }
    }

    /// <summary>
    /// Holds the "c&lt;category&gt;p&lt;unit&gt;" key built in the constructor. It is never set for
    /// slots without an item.
    /// </summary>
    private readonly EZData.Property<string> privateBlueprintIconProperty = new EZData.Property<string>();
    public EZData.Property<string> BlueprintIconProperty
    {
        get
        {
            return this.privateBlueprintIconProperty;
        }
    }

    public string BlueprintIcon
    {
        get
        {
            return this.BlueprintIconProperty.GetValue();
        }
    }

    /// <summary>
    /// Holds the blueprint's PlusPoints, the same number used in the grid pattern name.
    /// </summary>
    private readonly EZData.IntProperty privateBlueprintTypeProperty = new EZData.IntProperty();
    public EZData.IntProperty BlueprintTypeProperty
    {
        get
        {
            return this.privateBlueprintTypeProperty;
        }
    }

    public int BlueprintType
    {
        get
        {
            return this.BlueprintTypeProperty.GetValue();
        }
    }

    /// <summary>
    /// Passes this item back to whoever built it. Nothing happens when no callback was given.
    /// </summary>
    public void SelectThisMarketItem()
    {
        if (onClickCallback != null)
        {
            // The callback receives this instance, so the caller can read ItemGuid, Type or
            // InventoryItem from the slot that was clicked.
            onClickCallback(this);
        }
    }

    /// <summary>
    /// Holds the upgrade price amount from Upgrade.GetUpgradePrice, not CurrentAuctionPrice. It is
    /// never set for slots without an item.
    /// </summary>
    private readonly EZData.IntProperty privatePriceFundsProperty = new EZData.IntProperty();
    public EZData.IntProperty PriceFundsProperty
    {
        get
        {
            return this.privatePriceFundsProperty;
        }
    }

    public int PriceFunds
    {
        get
        {
            return this.PriceFundsProperty.GetValue();
        }
    }

    /// <summary>
    /// May count null parameters and entries beyond the three rows, as written in
    /// FillParametersRaw.
    /// </summary>
    private readonly EZData.IntProperty privateParametersCountProperty = new EZData.IntProperty();
    public EZData.IntProperty ParametersCountProperty
    {
        get
        {
            return this.privateParametersCountProperty;
        }
    }

    public int ParametersCount
    {
        get
        {
            return this.ParametersCountProperty.GetValue();
        }
    }

    /// <summary>
    /// Row 1 is written at index 0 of FillParametersRaw's arrays. It is set to an empty string when
    /// its parameter is null.
    /// </summary>
    private readonly EZData.StringProperty privateParam1NameProperty = new EZData.StringProperty();
    public EZData.StringProperty Param1NameProperty
    {
        get
        {
            return this.privateParam1NameProperty;
        }
    }

    public string Param1Name
    {
        get
        {
            return this.Param1NameProperty.GetValue();
        }
    }

    private readonly EZData.StringProperty privateParam1ValueStringProperty = new EZData.StringProperty();
    public EZData.StringProperty Param1ValueStringProperty
    {
        get
        {
            return this.privateParam1ValueStringProperty;
        }
    }

    public string Param1ValueString
    {
        get
        {
            return this.Param1ValueStringProperty.GetValue();
        }
    }

    /// <summary>
    /// Holds the parameter's affect text for row 1, and an empty string when that parameter is
    /// null.
    /// </summary>
    private readonly EZData.StringProperty privateParam1AffectProperty = new EZData.StringProperty();
    public EZData.StringProperty Param1AffectProperty
    {
        get
        {
            return this.privateParam1AffectProperty;
        }
    }

    public string Param1Affect
    {
        get
        {
            return this.Param1AffectProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateParam1ValueWhiteProperty = new EZData.FloatProperty();
    public EZData.FloatProperty Param1ValueWhiteProperty
    {
        get
        {
            return this.privateParam1ValueWhiteProperty;
        }
    }

    public float Param1ValueWhite
    {
        get
        {
            return this.Param1ValueWhiteProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateParam1ValueColoredProperty = new EZData.FloatProperty();
    public EZData.FloatProperty Param1ValueColoredProperty
    {
        get
        {
            return this.privateParam1ValueColoredProperty;
        }
    }

    public float Param1ValueColored
    {
        get
        {
            return this.Param1ValueColoredProperty.GetValue();
        }
    }

    /// <summary>
    /// Row 1 positiveness, set to false when its parameter is null.
    /// </summary>
    private readonly EZData.BoolProperty privateParam1PositiveProperty = new EZData.BoolProperty();
    public EZData.BoolProperty Param1PositiveProperty
    {
        get
        {
            return this.privateParam1PositiveProperty;
        }
    }

    public bool Param1Positive
    {
        get
        {
            return this.Param1PositiveProperty.GetValue();
        }
    }

    /// <summary>
    /// Row 1 sign flag, set to false when its parameter is null.
    /// </summary>
    private readonly EZData.BoolProperty privateParam1SignProperty = new EZData.BoolProperty();
    public EZData.BoolProperty Param1SignProperty
    {
        get
        {
            return this.privateParam1SignProperty;
        }
    }

    public bool Param1Sign
    {
        get
        {
            return this.Param1SignProperty.GetValue();
        }
    }

    /// <summary>
    /// Row 2 is written at index 1 of the same arrays and follows row 1's layout.
    /// </summary>
    private readonly EZData.StringProperty privateParam2NameProperty = new EZData.StringProperty();
    public EZData.StringProperty Param2NameProperty
    {
        get
        {
            return this.privateParam2NameProperty;
        }
    }

    public string Param2Name
    {
        get
        {
            return this.Param2NameProperty.GetValue();
        }
    }

    private readonly EZData.StringProperty privateParam2ValueStringProperty = new EZData.StringProperty();
    public EZData.StringProperty Param2ValueStringProperty
    {
        get
        {
            return this.privateParam2ValueStringProperty;
        }
    }

    public string Param2ValueString
    {
        get
        {
            return this.Param2ValueStringProperty.GetValue();
        }
    }

    private readonly EZData.StringProperty privateParam2AffectProperty = new EZData.StringProperty();
    public EZData.StringProperty Param2AffectProperty
    {
        get
        {
            return this.privateParam2AffectProperty;
        }
    }

    public string Param2Affect
    {
        get
        {
            return this.Param2AffectProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateParam2ValueWhiteProperty = new EZData.FloatProperty();
    public EZData.FloatProperty Param2ValueWhiteProperty
    {
        get
        {
            return this.privateParam2ValueWhiteProperty;
        }
    }

    public float Param2ValueWhite
    {
        get
        {
            return this.Param2ValueWhiteProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateParam2ValueColoredProperty = new EZData.FloatProperty();
    public EZData.FloatProperty Param2ValueColoredProperty
    {
        get
        {
            return this.privateParam2ValueColoredProperty;
        }
    }

    public float Param2ValueColored
    {
        get
        {
            return this.Param2ValueColoredProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateParam2PositiveProperty = new EZData.BoolProperty();
    public EZData.BoolProperty Param2PositiveProperty
    {
        get
        {
            return this.privateParam2PositiveProperty;
        }
    }

    public bool Param2Positive
    {
        get
        {
            return this.Param2PositiveProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateParam2SignProperty = new EZData.BoolProperty();
    public EZData.BoolProperty Param2SignProperty
    {
        get
        {
            return this.privateParam2SignProperty;
        }
    }

    public bool Param2Sign
    {
        get
        {
            return this.Param2SignProperty.GetValue();
        }
    }

    /// <summary>
    /// Row 3 is written at index 2, the last index the arrays in FillParametersRaw hold.
    /// </summary>
    private readonly EZData.StringProperty privateParam3NameProperty = new EZData.StringProperty();
    public EZData.StringProperty Param3NameProperty
    {
        get
        {
            return this.privateParam3NameProperty;
        }
    }

    public string Param3Name
    {
        get
        {
            return this.Param3NameProperty.GetValue();
        }
    }

    private readonly EZData.StringProperty privateParam3ValueStringProperty = new EZData.StringProperty();
    public EZData.StringProperty Param3ValueStringProperty
    {
        get
        {
            return this.privateParam3ValueStringProperty;
        }
    }

    public string Param3ValueString
    {
        get
        {
            return this.Param3ValueStringProperty.GetValue();
        }
    }

    private readonly EZData.StringProperty privateParam3AffectProperty = new EZData.StringProperty();
    public EZData.StringProperty Param3AffectProperty
    {
        get
        {
            return this.privateParam3AffectProperty;
        }
    }

    public string Param3Affect
    {
        get
        {
            return this.Param3AffectProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateParam3ValueWhiteProperty = new EZData.FloatProperty();
    public EZData.FloatProperty Param3ValueWhiteProperty
    {
        get
        {
            return this.privateParam3ValueWhiteProperty;
        }
    }

    public float Param3ValueWhite
    {
        get
        {
            return this.Param3ValueWhiteProperty.GetValue();
        }
    }

    private readonly EZData.FloatProperty privateParam3ValueColoredProperty = new EZData.FloatProperty();
    public EZData.FloatProperty Param3ValueColoredProperty
    {
        get
        {
            return this.privateParam3ValueColoredProperty;
        }
    }

    public float Param3ValueColored
    {
        get
        {
            return this.Param3ValueColoredProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateParam3PositiveProperty = new EZData.BoolProperty();
    public EZData.BoolProperty Param3PositiveProperty
    {
        get
        {
            return this.privateParam3PositiveProperty;
        }
    }

    public bool Param3Positive
    {
        get
        {
            return this.Param3PositiveProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateParam3SignProperty = new EZData.BoolProperty();
    public EZData.BoolProperty Param3SignProperty
    {
        get
        {
            return this.privateParam3SignProperty;
        }
    }

    public bool Param3Sign
    {
        get
        {
            return this.Param3SignProperty.GetValue();
        }
    }

    /// <summary>
    /// True only when the computed upgrade price has consumables. It is never written for slots
    /// without an item.
    /// </summary>
    private readonly EZData.BoolProperty privateNeedConsumableProperty = new EZData.BoolProperty();
    public EZData.BoolProperty NeedConsumableProperty
    {
        get
        {
            return this.privateNeedConsumableProperty;
        }
    }

    public bool NeedConsumable
    {
        get
        {
            return this.NeedConsumableProperty.GetValue();
        }
    }

    /// <summary>
    /// Set only when a consumable is needed, from the first consumable's key.
    /// </summary>
    private readonly EZData.StringProperty privateNeedConsumableIconProperty = new EZData.StringProperty();
    public EZData.StringProperty NeedConsumableIconProperty
    {
        get
        {
            return this.privateNeedConsumableIconProperty;
        }
    }

    public string NeedConsumableIcon
    {
        get
        {
            return this.NeedConsumableIconProperty.GetValue();
        }
    }

    /// <summary>
    /// Holds colour markup in the "owned/needed" form, so it is meant for a label that renders
    /// those tags.
    /// </summary>
    private readonly EZData.StringProperty privateNeedConsumableCountStringProperty = new EZData.StringProperty();
    public EZData.StringProperty NeedConsumableCountStringProperty
    {
        get
        {
            return this.privateNeedConsumableCountStringProperty;
        }
    }

    public string NeedConsumableCountString
    {
        get
        {
            return this.NeedConsumableCountStringProperty.GetValue();
        }
    }

    /// <summary>
    /// SetEmptySlot, SetLockSlot and SetAuctionSaleSlot each write this and the next two flags
    /// together.
    /// </summary>
    private readonly EZData.BoolProperty privateShowEmptySlotProperty = new EZData.BoolProperty();
    public EZData.BoolProperty ShowEmptySlotProperty
    {
        get
        {
            return this.privateShowEmptySlotProperty;
        }
    }

    public bool ShowEmptySlot
    {
        get
        {
            return this.ShowEmptySlotProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateShowLockedSlotProperty = new EZData.BoolProperty();
    public EZData.BoolProperty ShowLockedSlotProperty
    {
        get
        {
            return this.privateShowLockedSlotProperty;
        }
    }

    public bool ShowLockedSlot
    {
        get
        {
            return this.ShowLockedSlotProperty.GetValue();
        }
    }

    private readonly EZData.BoolProperty privateShowItemSlotProperty = new EZData.BoolProperty();
    public EZData.BoolProperty ShowItemSlotProperty
    {
        get
        {
            return this.privateShowItemSlotProperty;
        }
    }

    public bool ShowItemSlot
    {
        get
        {
            return this.ShowItemSlotProperty.GetValue();
        }
    }

    /// <summary>
    /// Holds "bg_node_" followed by the blueprint's PlusPoints. It is set only for slots built with
    /// an inventory item.
    /// </summary>
    private readonly EZData.Property<string> privateGridPatternProperty = new EZData.Property<string>();
    public EZData.Property<string> GridPatternProperty
    {
        get
        {
            return this.privateGridPatternProperty;
        }
    }

    public string GridPattern
    {
        get
        {
            return this.GridPatternProperty.GetValue();
        }
    }

}
