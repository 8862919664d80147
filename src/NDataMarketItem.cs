using System;
using System.Linq;
using EZData;
using EZGUI.IconManagement;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Object = UnityEngine.Object;
using Thrift.Protocol;

/// <summary>
/// Class to display items from market
/// </summary>
public partial class NDataMarketItem : Context
{
    /// <summary>
    /// Filled by DependencyInjector.InjectObject and null until a constructor that calls it has
    /// run.
    /// </summary>
    [Inject]
    private CarAssetManager carAssetManager;

    [Inject]
    private Settings settings;


    /// <summary>
    /// Car for which item is displayed in market
    /// </summary>
    public readonly Car Car;

    /// <summary>
    /// User defined callback for market item click
    /// </summary>
    private Action<NDataMarketItem> onSelectButtonCallback;

    /// <summary>
    /// Locked Inventory Item
    /// </summary>
    private bool isLocked;

    /// <summary>
    /// Constructor for using in dropDownList
    /// </summary>
    public NDataMarketItem(MarketItem marketItem)
    {
        // This constructor does not inject and sets no car, slot type or callbacks, so the
        // injected fields stay null. It only holds the market item.
        this.MarketItem = marketItem;
    }


    /// <summary>
    /// Constructor for using it from ui_crew with market items for particular car
    /// </summary>
    public NDataMarketItem(InventoryItem inItem, Car car, Action<NDataMarketItem> clickCallback, Action<NDataMarketItem> selectButtonCallback)
    {
        // Injection comes first because SetMarketItemDetails below reads the injected settings and
        // asset manager.
        DependencyInjector.InjectObject(this);
        this.InventoryItem = inItem;
        this.Car = car;
        OnClickCallback = clickCallback;
        onSelectButtonCallback = selectButtonCallback;
        // Crew slots are always used slots, so no empty, locked or refresh flag is raised.
        // IsLocked is never set here, so only a mechanic lock can mark the item locked.
        SlotType = ItemSlotType.UsedSlot;
        
        if (inItem != null)
        {
            // Id is only taken from a present item. With a null item it stays 0 and no details are
            // filled.
            Id = inItem.Id;
            SetMarketItemDetails(inItem);
        }
    }

    /// <summary>
    /// Constructor for using it from ui_marketEx.
    /// </summary>
    public NDataMarketItem(MarketItem marketItem, ItemSlotType slotType, InventoryItem inItem, Car car, bool locked, int slotPrice, Action<NDataMarketItem> callback = null)
        : this(marketItem)
    {
        // Injection must run before SetMarketItemDetails, which reads settings.Profile and
        // carAssetManager. The chained single-argument constructor does not inject, so it cannot
        // provide them.
        DependencyInjector.InjectObject(this);
        SlotType = slotType;
        SlotPrice = slotPrice;
        // Only empty, locked and refresh slots raise a flag here. A used slot shows ShowItemSlot
        // or ShowImproverSlot later, depending on the kind of its item.
        switch (SlotType)
        {
            case ItemSlotType.EmptySlot:
                ShowEmptySlotProperty.SetValue(true);
                break;
            case ItemSlotType.LockedSlot:
                ShowLockedSlotProperty.SetValue(true);
                break;
            case ItemSlotType.RefreshSlot:
                ShowMarketTimerSlotProperty.SetValue(true);
                // A refresh slot carries its price twice, as SlotPrice and as RefreshPrice.
                RefreshPrice = slotPrice;
                break;
        }

        // Car is assigned before SetMarketItemDetails, which needs it for prices, sell prices and
        // the car name.
        this.InventoryItem = inItem;
        this.Car = car;
        OnClickCallback = callback;
        // Without an inventory item the slot shows only its type flag and prices. Id stays 0,
        // IsLocked stays false and no item details are filled.
        if (inItem == null)
            return;

        Id = inItem.Id;
        // IsLocked has to be set before SetMarketItemDetails. Its setter always writes
        // "Blueprint-shop" and assigns Locked and the ribbon from the flag. Run afterwards, it
        // would replace the mechanic-lock marker and could clear a Locked state that a mechanic
        // lock had set.
        IsLocked = locked;
        SetMarketItemDetails(inItem);

    }

    /// <summary>
    /// Constructor for auction market items.
    /// </summary>
    public NDataMarketItem(Guid itemGuid, ItemSlotType slotType, InventoryItem inItem, Car car, bool isLocked, int auctionSellPrice, int emptySlotPrice, Action<NDataMarketItem> callback)
        : this(null, slotType, inItem, car, isLocked, emptySlotPrice, callback)
    {
        DependencyInjector.InjectObject(this);
        // ItemGuid is only set by this constructor; the other constructors leave it at its
        // default.
        ItemGuid = itemGuid;
        // AuctionSellPrice is likewise only set here, so other slots read 0.
        AuctionSellPrice = auctionSellPrice;
        SlotPrice = emptySlotPrice;
    }

    /// <summary>
    /// Gets or sets whether the item is locked by player
    /// </summary>
    public bool IsLocked
    {
        get
        {
            return isLocked;
        }
        set
        {
            // Setting either value always resets LockAction to "Blueprint-shop", so unlocking also
            // replaces a mechanic-lock marker. Locked and the ribbon follow the new value.
            isLocked = value;

            ShowGreenRibbon = isLocked;
            LockAction = "Blueprint-shop";
            Locked = isLocked;
        }
    }

    /// <summary>
    /// Gets ore set whether the item is mechanic lock
    /// </summary>
    public bool IsMechanicLock { get; set; }

    /// <summary>
    /// Returns integer ID of market item that has been drawn from stash
    /// </summary>
    public int Id { get; private set; }

    /// <summary>
    /// Returns GUID of market item that has been drawn from commone stash
    /// </summary>
    public Guid ItemGuid { get; private set; }

    /// <summary>
    /// Returns price of upgrade for particular car
    /// </summary>
    public Price Price { get; private set; }

    /// <summary>
    /// Gets a common consumable type
    /// </summary>
    public int ConsumableType { get; private set; }

    /// <summary>
    /// Returns selling price of particular market item
    /// </summary>
    public int AuctionSellPrice { get; private set; }

    /// <summary>
    /// Returns slot type of particular market item
    /// </summary>
    public ItemSlotType SlotType { get; private set; }

    /// <summary>
    /// Returns the property of % consumable was recently changed 
    /// </summary>
    public string ConsumableCountStatus { get; private set; }

    /// <summary>
    /// Returns the active inventory item. Null if there is no active market item. 
    /// </summary>
    public InventoryItem InventoryItem { get; private set; }

    /// <summary>
    /// Returns the active market item. Null if there is no active market item. 
    /// </summary>
    public MarketItem MarketItem
    {
        get;
        private set;
    }

    /// <summary>
    /// Gets or sets callback to be called when user select an item.
    /// </summary>
    public Action<NDataMarketItem> OnClickCallback { get; set; }

    /// <summary>
    /// Selected property.
    /// </summary>
    protected readonly Property<bool> privateSelectedProperty = new Property<bool>();

    /// <summary>
    /// Selected.
    /// </summary>
    public Property<bool> SelectedProperty
    {
        get { return privateSelectedProperty; }
    }

    /// <summary>
    /// Selected.
    /// </summary>
    public bool Selected
    {
        get { return SelectedProperty.GetValue(); }
        set { SelectedProperty.SetValue(value); }
    }

    /// <summary>
    /// Determines whether this is best blueprint. Currently not in use.
    /// </summary>
    /// <value>
    /// <c>true</c> if this is best blueprint; otherwise, <c>false</c>.
    /// </value>
    public bool IsBestBlueprint 
    {
        // Always false, whatever the item.
        get { return false; }
    }

    /// <summary>
    /// Called when this market item is selected.
    /// </summary>
    public void SelectThisMarketItem()
    {
        // A missing callback is ignored. The single-argument constructor never sets one, and the
        // market constructor defaults it to null.
        if (OnClickCallback != null)
            OnClickCallback(this);
    }

    /// <summary>
    /// Called when select button is clicked in item bundle display.
    /// </summary>
    public void SelectButtonClicked()
    {
        // Only the crew constructor sets this callback, so on other slots this does nothing.
        if (onSelectButtonCallback != null)
            onSelectButtonCallback(this);
    }

    #region Private methods

    /// <summary>
    /// Fills the market item view properties according to inventory item parameters.
    /// </summary>
    /// <param name="inItem"></param>
    private void SetMarketItemDetails(InventoryItem inItem)
    {
        // A fresh Price is created first, so an improver, or an item with neither branch set,
        // still exposes a non-null Price with nothing filled in. The blueprint branch replaces it.
        Price = new Price();
        string blueprintIcon = string.Empty;

        // Only one branch runs, and a blueprint wins if both flags were set. If neither is set,
        // only the empty icon, NodeName and possibly CarName are written.
        if (inItem.__isset.upgradeBlueprint)
        {
            ShowItemSlot = true;
            // BlueprintType keeps PlusPoints as it is, while GridPattern folds it through its
            // setter. PlusPoints 3 gives BlueprintType 3 but GridPattern 2.
            BlueprintTypeProperty.SetValue(inItem.UpgradeBlueprint.PlusPoints);
            blueprintIcon = inItem.UpgradeBlueprint.GetIcon();
            GridPattern = inItem.UpgradeBlueprint.PlusPoints;

            FillParametersRaw(inItem.UpgradeBlueprint);
				
			// The upgrade price depends on the car as well as on the blueprint's category, unit
			// and PlusPoints, with PlusPoints read as an UpgradeBlueprintType.
			Price = Upgrade.GetUpgradePrice(Car, inItem.UpgradeBlueprint.Category, inItem.UpgradeBlueprint.Unit, (UpgradeBlueprintType)inItem.UpgradeBlueprint.PlusPoints);
			
            // PriceFunds shows only Amount. The premium part is zeroed further down and is not
            // displayed here.
            PriceFundsProperty.SetValue(Price.Amount);
            if (Price.HaveConsumables())
            {
                NeedConsumableProperty.SetValue(true);
                // Only the first consumable in the price drives the icon, the counts and
                // ConsumableType; further entries are not shown. First() relies on HaveConsumables
                // having returned true, because an empty collection would throw.
                var firstConsumable = Price.Consumables.First();
                // The icon name is "Consumable-" followed by the key's text form.
                NeedConsumableIconProperty.SetValue("Consumable-" + firstConsumable.Key);
                ConsumableType = (int) firstConsumable.Key;
                // Reads the player's stock of that consumable once, at construction. The labels
                // below are not updated if the stock changes later.
                int haveConsumables = settings.Profile.GetConsumable(firstConsumable.Key);
                RequiredConsumablesCountStringProperty.SetValue("x" + firstConsumable.Value);
                // Owning exactly the required count is enough. With 3 owned and 5 needed, the
                // label is "[FF0000]3[-]/5" and the status "[FF0000]x3[-]". With 5 owned, the
                // label is "[00FF00]5[-]/5". The bracketed hex opens a color and [-] closes it.
                if (haveConsumables >= firstConsumable.Value)
                {
                    NeedConsumableCountStringProperty.SetValue("[00FF00]" + haveConsumables + "[-]/" + firstConsumable.Value);
                    ConsumableCountStatus = "[00FF00]x" + haveConsumables + "[-]";
                }
                else
                {
                    NeedConsumableCountStringProperty.SetValue("[FF0000]" + haveConsumables + "[-]/" + firstConsumable.Value);
                    ConsumableCountStatus = "[FF0000]x" + haveConsumables + "[-]";
                }
            }
            else
            {
                // With no consumables only the flag is cleared. ConsumableType, the count strings
                // and ConsumableCountStatus keep their defaults.
                NeedConsumableProperty.SetValue(false);
            }
            // Forces the premium part to zero and flags the field as set on the Thrift struct.
            // Code that checks __isset then sees an explicit zero rather than an absent field.
            Price.PremiumAmount = 0;
            Price.__isset.premiumAmount = true;

            // A mechanic lock only ever turns the ribbon and Locked on and never clears them, so a
            // player lock applied earlier stays visible. It does overwrite LockAction, so when
            // both locks apply the mechanic marker is shown. IsLocked keeps its own value, so
            // Locked can be true while IsLocked is false.
            IsMechanicLock = inItem.Locked;
            if (IsMechanicLock)
            {
                ShowGreenRibbon = true;
                LockAction = "Blueprint_marker_upgrade1";
                Locked = true;
            }
            
            BlueprintCategoryProperty.SetValue((int)inItem.UpgradeBlueprint.Category);
            // The sell price is the premium amount of a separately computed sale price, so zeroing
            // Price.PremiumAmount above does not affect it.
            SellPrice = Upgrade.GetBlueprintSalePrice(Car, inItem.UpgradeBlueprint).PremiumAmount;

        }
        else if(inItem.__isset.upgradeBlueprintImprover)
        {
            // This branch reads Car.BrandName and Car.Upgrades directly, so an improver item needs
            // a car.
            switch (inItem.UpgradeBlueprintImprover.Type)
            {
                case UpgradeBlueprintImproverType.UPGRADE_1:
                case UpgradeBlueprintImproverType.UPGRADE_2:
                    blueprintIcon = "Crew_star";
                    // Upgrade improvers shift their type value up by one and modify improvers
                    // shift theirs down by one. The result still passes through the GridPattern
                    // setter, so a computed 3 becomes grid 2 with the "Blueprints_bg_b" sprite.
                    // Improver types not listed leave the icon empty and GridPattern at its
                    // default.
                    GridPattern = (int)inItem.UpgradeBlueprintImprover.Type + 1;
                    break;
                case UpgradeBlueprintImproverType.MODIFY_1:
                case UpgradeBlueprintImproverType.MODIFY_2:
                case UpgradeBlueprintImproverType.MODIFY_3:
                    blueprintIcon = "Bluprints_icon_modify";
                    GridPattern = (int)inItem.UpgradeBlueprintImprover.Type - 1;
                    break;
                default:
                    break;
            }
            // The logo is only assigned when one is found; otherwise BrandTexture stays at its
            // default.
            Texture2D brandLogo = carAssetManager.GetBrandLogo(Car.BrandName);
            if (brandLogo != null)
            {
                BrandTextureProperty.SetValue(brandLogo);
            }
            ShowImproverSlot = true;
            // ImproverCategory starts at -1, so every slot that is not an improver keeps -1. Here
            // it takes the improver type as an int.
            ImproverCategory = (int)inItem.UpgradeBlueprintImprover.Type;

            // The sell price is looked up in the car's improver sale table by improver type.
            SellPrice = Car.Upgrades.ImproverSalePrice[inItem.UpgradeBlueprintImprover.Type].PremiumAmount;
			}
        // CarName is left at its default when no car is given.
        if (Car != null)
            CarName = Car.ModelName;
        BlueprintIconProperty.SetValue(blueprintIcon);
        // NodeName is set for every item, whether it is a blueprint, an improver or neither.
        NodeNameProperty.SetValue(MarketManager.GetInventoryItemName(inItem));
    }

    /// <summary>
    /// Fills the parameters.
    /// </summary>
    /// <param name="blueprint">The blueprint.</param>
    private void FillParametersRaw(UpgradeBlueprint blueprint)
    {
        int cost;
        var attributes = Upgrade.GetAffections(settings, blueprint, out cost, true);
        ParametersCountProperty.SetValue(attributes.Count);
        var nameProperties = new StringProperty[] { Param1NameProperty, Param2NameProperty, Param3NameProperty };
        var affectPropeties = new StringProperty[] { Param1AffectProperty, Param2AffectProperty, Param3AffectProperty };
        var affectShortPropeties = new StringProperty[] { Param1AffectShortProperty, Param2AffectShortProperty, Param3AffectShortProperty };
        var baseAffectPropeties = new StringProperty[] { Param1BaseAffectProperty, Param2BaseAffectProperty, Param3BaseAffectProperty };
        var positivePropeties = new BoolProperty[] { Param1PositiveProperty, Param2PositiveProperty, Param3PositiveProperty };
        var signProperties = new BoolProperty[] { Param1SignProperty, Param2SignProperty, Param3SignProperty };
        var showArrowProperties = new Property<bool>[] { ShowArrow1Property, ShowArrow2Property, ShowArrow3Property };
        var showEqualSignProperties = new Property<bool>[] { ShowEqualSign1Property, ShowEqualSign2Property, ShowEqualSign3Property };
        int index = 0;
        // The property arrays have three slots, so GetAffections must return at most three
        // attributes; a fourth would index past the end. A null entry still takes a slot, counts
        // toward ParametersCount and is shown blank. Slots past the returned count are not written
        // and keep their defaults.
        foreach (var attribute in attributes)
        {
            if (attribute != null)
            {
                positivePropeties[index].SetValue(attribute.GetPositiveness(true, true));
                signProperties[index].SetValue(attribute.GetSign(true, true));
                nameProperties[index].SetValue(attribute.Attribute.Localize());
                // All three texts come from the same attribute with different flags. The base text
                // differs from the full text only in its first argument, and the short text only
                // in its last.
                affectPropeties[index].SetValue(attribute.GetAffectText(true, true, true));
                affectShortPropeties[index].SetValue(attribute.GetAffectText(true, true, false));
                baseAffectPropeties[index].SetValue(attribute.GetAffectText(false, true, true));
                // The arrow and the equal sign are mutually exclusive. The arrow shows for a
                // nonzero change and the equal sign for a zero one, both tested with the same
                // flags.
                showArrowProperties[index].SetValue(!attribute.IsZero(true, true));
                showEqualSignProperties[index].SetValue(attribute.IsZero(true, true));
            }
            else
            {
                nameProperties[index].SetValue(string.Empty);
                affectPropeties[index].SetValue(string.Empty);
                affectShortPropeties[index].SetValue(string.Empty);
                baseAffectPropeties[index].SetValue(string.Empty);
                positivePropeties[index].SetValue(false);
                signProperties[index].SetValue(false);
                showArrowProperties[index].SetValue(false);
                showEqualSignProperties[index].SetValue(false);
            }
            index++;
        }
    }
    #endregion //method


    #region Properties
    
    /// <summary>
    /// BlueprintIcon.
    /// </summary>
    protected readonly Property<string> privateBlueprintIconProperty = new Property<string>();

    /// <summary>
    /// BlueprintIcon.
    /// </summary>
    public Property<string> BlueprintIconProperty
    {
        get { return privateBlueprintIconProperty; }
    }

    /// <summary>
    /// BlueprintIcon.
    /// </summary>
    public string BlueprintIcon
    {
        get { return BlueprintIconProperty.GetValue(); }
    }

    /// <summary>
    /// BlueprintType.
    /// </summary>
    protected readonly IntProperty privateBlueprintTypeProperty = new IntProperty();

    /// <summary>
    /// BlueprintType.
    /// </summary>
    public IntProperty BlueprintTypeProperty
    {
        get { return privateBlueprintTypeProperty; }
    }

    /// <summary>
    /// BlueprintType.
    /// </summary>
    public int BlueprintType
    {
        get { return BlueprintTypeProperty.GetValue(); }
    }

    /// <summary>
    /// GridPatternSprite.
    /// </summary>
    protected readonly Property<string> privateGridPatternSpriteProperty = new Property<string>(string.Empty);

    /// <summary>
    /// GridPatternSprite.
    /// </summary>
    public Property<string> GridPatternSpriteProperty
    {
        get { return privateGridPatternSpriteProperty; }
    }

    /// <summary>
    /// GridPatternSprite.
    /// </summary>
    public string GridPatternSprite
    {
        get { return GridPatternSpriteProperty.GetValue(); }
    }

    /// <summary>
    /// GridPattern.
    /// </summary>
    protected readonly Property<int> privateGridPatternProperty = new Property<int>();

    /// <summary>
    /// GridPattern.
    /// </summary>
    public Property<int> GridPatternProperty
    {
        get { return privateGridPatternProperty; }
    }

    /// <summary>
    /// GridPattern.
    /// </summary>
    public int GridPattern
    {
        get { return GridPatternProperty.GetValue(); }
        set
        {
            // Values 2 and 3 share grid 2 and differ only by background sprite, so GridPattern
            // reads back 2 for both. A blueprint with PlusPoints 3 gets GridPattern 2 with
            // "Blueprints_bg_b", while PlusPoints 2 gets 2 with "Blueprints_bg_w". Any other
            // value, including 0 or a negative one, is stored unchanged with the white sprite.
            if (value == 3)
            {//yellow
                GridPatternProperty.SetValue(2);
                GridPatternSpriteProperty.SetValue("Blueprints_bg_b");
            }
            else
            {//white
                GridPatternProperty.SetValue(value);
                GridPatternSpriteProperty.SetValue("Blueprints_bg_w");
            }
        }
    }

    /// <summary>
    /// BrandTexture.
    /// </summary>
    protected readonly Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D>();

    /// <summary>
    /// BrandTexture.
    /// </summary>
    public Property<Texture2D> BrandTextureProperty
    {
        get { return privateBrandTextureProperty; }
    }

    /// <summary>
    /// BrandTexture.
    /// </summary>
    public Texture2D BrandTexture
    {
        get { return BrandTextureProperty.GetValue(); }
    }

    /// <summary>
    /// PriceFunds.
    /// </summary>
    protected readonly IntProperty privatePriceFundsProperty = new IntProperty();

    /// <summary>
    /// PriceFunds.
    /// </summary>
    public IntProperty PriceFundsProperty
    {
        get { return privatePriceFundsProperty; }
    }

    /// <summary>
    /// PriceFunds.
    /// </summary>
    public int PriceFunds
    {
        get { return PriceFundsProperty.GetValue(); }
    }

    /// <summary>
    /// ParametersCount.
    /// </summary>
    protected readonly IntProperty privateParametersCountProperty = new IntProperty();

    /// <summary>
    /// ParametersCount.
    /// </summary>
    public IntProperty ParametersCountProperty
    {
        get { return privateParametersCountProperty; }
    }

    /// <summary>
    /// ParametersCount.
    /// </summary>
    public int ParametersCount
    {
        get { return ParametersCountProperty.GetValue(); }
    }

    /// <summary>
    /// Param1Name.
    /// </summary>
    protected readonly StringProperty privateParam1NameProperty = new StringProperty();

    /// <summary>
    /// Param1Name.
    /// </summary>
    public StringProperty Param1NameProperty
    {
        get { return privateParam1NameProperty; }
    }

    /// <summary>
    /// Param1Name.
    /// </summary>
    public string Param1Name
    {
        get { return Param1NameProperty.GetValue(); }
    }

    /// <summary>
    /// Param1BaseAffect.
    /// </summary>
    protected readonly StringProperty privateParam1BaseAffectProperty = new StringProperty();

    /// <summary>
    /// Param1BaseAffect.
    /// </summary>
    public StringProperty Param1BaseAffectProperty
    {
        get { return privateParam1BaseAffectProperty; }
    }

    /// <summary>
    /// Param1BaseAffect.
    /// </summary>
    public string Param1BaseAffect
    {
        get { return Param1BaseAffectProperty.GetValue(); }
    }

    /// <summary>
    /// Param1Affect.
    /// </summary>
    protected readonly StringProperty privateParam1AffectProperty = new StringProperty();

    /// <summary>
    /// Param1Affect.
    /// </summary>
    public StringProperty Param1AffectProperty
    {
        get { return privateParam1AffectProperty; }
    }

    /// <summary>
    /// Param1Affect.
    /// </summary>
    public string Param1Affect
    {
        get { return Param1AffectProperty.GetValue(); }
    }

    /// <summary>
    /// Param1AffectShort.
    /// </summary>
    protected readonly StringProperty privateParam1AffectShortProperty = new StringProperty();

    /// <summary>
    /// Param1AffectShort.
    /// </summary>
    public StringProperty Param1AffectShortProperty
    {
        get { return privateParam1AffectShortProperty; }
    }

    /// <summary>
    /// Param1AffectShort.
    /// </summary>
    public string Param1AffectShort
    {
        get { return Param1AffectShortProperty.GetValue(); }
    }

    /// <summary>
    /// Param2AffectShort.
    /// </summary>
    protected readonly StringProperty privateParam2AffectShortProperty = new StringProperty();

    /// <summary>
    /// Param2AffectShort.
    /// </summary>
    public StringProperty Param2AffectShortProperty
    {
        get { return privateParam2AffectShortProperty; }
    }

    /// <summary>
    /// Param2AffectShort.
    /// </summary>
    public string Param2AffectShort
    {
        get { return Param2AffectShortProperty.GetValue(); }
    }

    /// <summary>
    /// Param3AffectShort.
    /// </summary>
    protected readonly StringProperty privateParam3AffectShortProperty = new StringProperty();

    /// <summary>
    /// Param3AffectShort.
    /// </summary>
    public StringProperty Param3AffectShortProperty
    {
        get { return privateParam3AffectShortProperty; }
    }

    /// <summary>
    /// Param3AffectShort.
    /// </summary>
    public string Param3AffectShort
    {
        get { return Param3AffectShortProperty.GetValue(); }
    }

    /// <summary>
    /// Param1ValueWhite.
    /// </summary>
    protected readonly FloatProperty privateParam1ValueWhiteProperty = new FloatProperty();

    /// <summary>
    /// Param1ValueWhite.
    /// </summary>
    public FloatProperty Param1ValueWhiteProperty
    {
        get { return privateParam1ValueWhiteProperty; }
    }

    /// <summary>
    /// Param1ValueWhite.
    /// </summary>
    public float Param1ValueWhite
    {
        get { return Param1ValueWhiteProperty.GetValue(); }
    }

    /// <summary>
    /// Param1ValueColored.
    /// </summary>
    protected readonly FloatProperty privateParam1ValueColoredProperty = new FloatProperty();

    /// <summary>
    /// Param1ValueColored.
    /// </summary>
    public FloatProperty Param1ValueColoredProperty
    {
        get { return privateParam1ValueColoredProperty; }
    }

    /// <summary>
    /// Param1ValueColored.
    /// </summary>
    public float Param1ValueColored
    {
        get { return Param1ValueColoredProperty.GetValue(); }
    }

    /// <summary>
    /// Param1Positive.
    /// </summary>
    protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty();

    /// <summary>
    /// Param1Positive.
    /// </summary>
    public BoolProperty Param1PositiveProperty
    {
        get { return privateParam1PositiveProperty; }
    }

    /// <summary>
    /// Param1Positive.
    /// </summary>
    public bool Param1Positive
    {
        get { return Param1PositiveProperty.GetValue(); }
    }

    /// <summary>
    /// Param1Sign.
    /// </summary>
    protected readonly BoolProperty privateParam1SignProperty = new BoolProperty();

    /// <summary>
    /// Param1Sign.
    /// </summary>
    public BoolProperty Param1SignProperty
    {
        get { return privateParam1SignProperty; }
    }

    /// <summary>
    /// Param1Sign.
    /// </summary>
    public bool Param1Sign
    {
        get { return Param1SignProperty.GetValue(); }
    }

    /// <summary>
    /// Param2Name.
    /// </summary>
    protected readonly StringProperty privateParam2NameProperty = new StringProperty();

    /// <summary>
    /// Param2Name.
    /// </summary>
    public StringProperty Param2NameProperty
    {
        get { return privateParam2NameProperty; }
    }

    /// <summary>
    /// Param2Name.
    /// </summary>
    public string Param2Name
    {
        get { return Param2NameProperty.GetValue(); }
    }

    /// <summary>
    /// Param2BaseAffect.
    /// </summary>
    protected readonly StringProperty privateParam2BaseAffectProperty = new StringProperty();

    /// <summary>
    /// Param2BaseAffect.
    /// </summary>
    public StringProperty Param2BaseAffectProperty
    {
        get { return privateParam2BaseAffectProperty; }
    }

    /// <summary>
    /// Param2BaseAffect.
    /// </summary>
    public string Param2BaseAffect
    {
        get { return Param2BaseAffectProperty.GetValue(); }
    }

    /// <summary>
    /// Param2Affect.
    /// </summary>
    protected readonly StringProperty privateParam2AffectProperty = new StringProperty();

    /// <summary>
    /// Param2Affect.
    /// </summary>
    public StringProperty Param2AffectProperty
    {
        get { return privateParam2AffectProperty; }
    }

    /// <summary>
    /// Param2Affect.
    /// </summary>
    public string Param2Affect
    {
        get { return Param2AffectProperty.GetValue(); }
    }

    /// <summary>
    /// Param2ValueWhite.
    /// </summary>
    protected readonly FloatProperty privateParam2ValueWhiteProperty = new FloatProperty();

    /// <summary>
    /// Param2ValueWhite.
    /// </summary>
    public FloatProperty Param2ValueWhiteProperty
    {
        get { return privateParam2ValueWhiteProperty; }
    }

    /// <summary>
    /// Param2ValueWhite.
    /// </summary>
    public float Param2ValueWhite
    {
        get { return Param2ValueWhiteProperty.GetValue(); }
    }

    /// <summary>
    /// Param2ValueColored.
    /// </summary>
    protected readonly FloatProperty privateParam2ValueColoredProperty = new FloatProperty();

    /// <summary>
    /// Param2ValueColored.
    /// </summary>
    public FloatProperty Param2ValueColoredProperty
    {
        get { return privateParam2ValueColoredProperty; }
    }

    /// <summary>
    /// Param2ValueColored.
    /// </summary>
    public float Param2ValueColored
    {
        get { return Param2ValueColoredProperty.GetValue(); }
    }

    /// <summary>
    /// Param2Positive.
    /// </summary>
    protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty();

    /// <summary>
    /// Param2Positive.
    /// </summary>
    public BoolProperty Param2PositiveProperty
    {
        get { return privateParam2PositiveProperty; }
    }

    /// <summary>
    /// Param2Positive.
    /// </summary>
    public bool Param2Positive
    {
        get { return Param2PositiveProperty.GetValue(); }
    }

    /// <summary>
    /// Param2Sign.
    /// </summary>
    protected readonly BoolProperty privateParam2SignProperty = new BoolProperty();

    /// <summary>
    /// Param2Sign.
    /// </summary>
    public BoolProperty Param2SignProperty
    {
        get { return privateParam2SignProperty; }
    }

    /// <summary>
    /// Param2Sign.
    /// </summary>
    public bool Param2Sign
    {
        get { return Param2SignProperty.GetValue(); }
    }

    /// <summary>
    /// Param3Name.
    /// </summary>
    protected readonly StringProperty privateParam3NameProperty = new StringProperty();

    /// <summary>
    /// Param3Name.
    /// </summary>
    public StringProperty Param3NameProperty
    {
        get { return privateParam3NameProperty; }
    }

    /// <summary>
    /// Param3Name.
    /// </summary>
    public string Param3Name
    {
        get { return Param3NameProperty.GetValue(); }
    }

    /// <summary>
    /// Param3BaseAffect.
    /// </summary>
    protected readonly StringProperty privateParam3BaseAffectProperty = new StringProperty();

    /// <summary>
    /// Param3BaseAffect.
    /// </summary>
    public StringProperty Param3BaseAffectProperty
    {
        get { return privateParam3BaseAffectProperty; }
    }

    /// <summary>
    /// Param3BaseAffect.
    /// </summary>
    public string Param3BaseAffect
    {
        get { return Param3BaseAffectProperty.GetValue(); }
    }

    /// <summary>
    /// Param3Affect.
    /// </summary>
    protected readonly StringProperty privateParam3AffectProperty = new StringProperty();

    /// <summary>
    /// Param3Affect.
    /// </summary>
    public StringProperty Param3AffectProperty
    {
        get { return privateParam3AffectProperty; }
    }

    /// <summary>
    /// Param3Affect.
    /// </summary>
    public string Param3Affect
    {
        get { return Param3AffectProperty.GetValue(); }
    }

    /// <summary>
    /// Param3ValueWhite.
    /// </summary>
    protected readonly FloatProperty privateParam3ValueWhiteProperty = new FloatProperty();

    /// <summary>
    /// Param3ValueWhite.
    /// </summary>
    public FloatProperty Param3ValueWhiteProperty
    {
        get { return privateParam3ValueWhiteProperty; }
    }

    /// <summary>
    /// Param3ValueWhite.
    /// </summary>
    public float Param3ValueWhite
    {
        get { return Param3ValueWhiteProperty.GetValue(); }
    }

    /// <summary>
    /// Param3ValueColored.
    /// </summary>
    protected readonly FloatProperty privateParam3ValueColoredProperty = new FloatProperty();

    /// <summary>
    /// Param3ValueColored.
    /// </summary>
    public FloatProperty Param3ValueColoredProperty
    {
        get { return privateParam3ValueColoredProperty; }
    }

    /// <summary>
    /// Param3ValueColored.
    /// </summary>
    public float Param3ValueColored
    {
        get { return Param3ValueColoredProperty.GetValue(); }
    }

    /// <summary>
    /// Param3Positive.
    /// </summary>
    protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty();

    /// <summary>
    /// Param3Positive.
    /// </summary>
    public BoolProperty Param3PositiveProperty
    {
        get { return privateParam3PositiveProperty; }
    }

    /// <summary>
    /// Param3Positive.
    /// </summary>
    public bool Param3Positive
    {
        get { return Param3PositiveProperty.GetValue(); }
    }

    /// <summary>
    /// Param3Sign.
    /// </summary>
    protected readonly BoolProperty privateParam3SignProperty = new BoolProperty();

    /// <summary>
    /// Param3Sign.
    /// </summary>
    public BoolProperty Param3SignProperty
    {
        get { return privateParam3SignProperty; }
    }

    /// <summary>
    /// Param3Sign.
    /// </summary>
    public bool Param3Sign
    {
        get { return Param3SignProperty.GetValue(); }
    }

    /// <summary>
    /// NeedConsumable.
    /// </summary>
    protected readonly BoolProperty privateNeedConsumableProperty = new BoolProperty();

    /// <summary>
    /// NeedConsumable.
    /// </summary>
    public BoolProperty NeedConsumableProperty
    {
        get { return privateNeedConsumableProperty; }
    }

    /// <summary>
    /// NeedConsumable.
    /// </summary>
    public bool NeedConsumable
    {
        get { return NeedConsumableProperty.GetValue(); }
    }

    /// <summary>
    /// NeedConsumableIcon.
    /// </summary>
    protected readonly StringProperty privateNeedConsumableIconProperty = new StringProperty();

    /// <summary>
    /// NeedConsumableIcon.
    /// </summary>
    public StringProperty NeedConsumableIconProperty
    {
        get { return privateNeedConsumableIconProperty; }
    }

    /// <summary>
    /// NeedConsumableIcon.
    /// </summary>
    public string NeedConsumableIcon
    {
        get { return NeedConsumableIconProperty.GetValue(); }
    }

    /// <summary>
    /// CarName.
    /// </summary>
    protected readonly StringProperty privateCarNameProperty = new StringProperty();

    /// <summary>
    /// CarName.
    /// </summary>
    public StringProperty CarNameProperty
    {
        get { return privateCarNameProperty; }
    }

    /// <summary>
    /// CarName.
    /// </summary>
    public string CarName
    {
        get { return CarNameProperty.GetValue(); }
        set { CarNameProperty.SetValue(value); }
    }

    /// <summary>
    /// NeedConsumableCountString.
    /// </summary>
    protected readonly StringProperty privateNeedConsumableCountStringProperty = new StringProperty();

    /// <summary>
    /// NeedConsumableCountString.
    /// </summary>
    public StringProperty NeedConsumableCountStringProperty
    {
        get { return privateNeedConsumableCountStringProperty; }
    }

    /// <summary>
    /// NeedConsumableCountString.
    /// </summary>
    public string NeedConsumableCountString
    {
        get { return NeedConsumableCountStringProperty.GetValue(); }
    }

    /// <summary>
    /// RequiredConsumablesCountString.
    /// </summary>
    protected readonly StringProperty privateRequiredConsumablesCountStringProperty = new StringProperty();

    /// <summary>
    /// RequiredConsumablesCountString.
    /// </summary>
    public StringProperty RequiredConsumablesCountStringProperty
    {
        get { return privateRequiredConsumablesCountStringProperty; }
    }

    /// <summary>
    /// RequiredConsumablesCountString.
    /// </summary>
    public string RequiredConsumablesCountString
    {
        get { return RequiredConsumablesCountStringProperty.GetValue(); }
    }

    /// <summary>
    /// Import.
    /// </summary>
    protected readonly Property<bool> privateImportProperty = new Property<bool>();

    /// <summary>
    /// Import.
    /// </summary>
    public Property<bool> ImportProperty
    {
        get { return privateImportProperty; }
    }

    /// <summary>
    /// Import.
    /// </summary>
    public bool Import
    {
        get { return ImportProperty.GetValue(); }
        set { ImportProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowArrow1.
    /// </summary>
    protected readonly Property<bool> privateShowArrow1Property = new Property<bool>();

    /// <summary>
    /// ShowArrow1.
    /// </summary>
    public Property<bool> ShowArrow1Property
    {
        get { return privateShowArrow1Property; }
    }

    /// <summary>
    /// ShowArrow1.
    /// </summary>
    public bool ShowArrow1
    {
        get { return ShowArrow1Property.GetValue(); }
        set { ShowArrow1Property.SetValue(value); }
    }

    /// <summary>
    /// ShowArrow2.
    /// </summary>
    protected readonly Property<bool> privateShowArrow2Property = new Property<bool>();

    /// <summary>
    /// ShowArrow2.
    /// </summary>
    public Property<bool> ShowArrow2Property
    {
        get { return privateShowArrow2Property; }
    }

    /// <summary>
    /// ShowArrow2.
    /// </summary>
    public bool ShowArrow2
    {
        get { return ShowArrow2Property.GetValue(); }
        set { ShowArrow2Property.SetValue(value); }
    }

    /// <summary>
    /// ShowArrow3.
    /// </summary>
    protected readonly Property<bool> privateShowArrow3Property = new Property<bool>();

    /// <summary>
    /// ShowArrow3.
    /// </summary>
    public Property<bool> ShowArrow3Property
    {
        get { return privateShowArrow3Property; }
    }

    /// <summary>
    /// ShowArrow3.
    /// </summary>
    public bool ShowArrow3
    {
        get { return ShowArrow3Property.GetValue(); }
        set { ShowArrow3Property.SetValue(value); }
    }

    /// <summary>
    /// ShowEqualSign1.
    /// </summary>
    protected readonly Property<bool> privateShowEqualSign1Property = new Property<bool>();

    /// <summary>
    /// ShowEqualSign1.
    /// </summary>
    public Property<bool> ShowEqualSign1Property
    {
        get { return privateShowEqualSign1Property; }
    }

    /// <summary>
    /// ShowEqualSign1.
    /// </summary>
    public bool ShowEqualSign1
    {
        get { return ShowEqualSign1Property.GetValue(); }
        set { ShowEqualSign1Property.SetValue(value); }
    }

    /// <summary>
    /// ShowEqualSign2.
    /// </summary>
    protected readonly Property<bool> privateShowEqualSign2Property = new Property<bool>();

    /// <summary>
    /// ShowEqualSign2.
    /// </summary>
    public Property<bool> ShowEqualSign2Property
    {
        get { return privateShowEqualSign2Property; }
    }

    /// <summary>
    /// ShowEqualSign2.
    /// </summary>
    public bool ShowEqualSign2
    {
        get { return ShowEqualSign2Property.GetValue(); }
        set { ShowEqualSign2Property.SetValue(value); }
    }

    /// <summary>
    /// ShowEqualSign3.
    /// </summary>
    protected readonly Property<bool> privateShowEqualSign3Property = new Property<bool>();

    /// <summary>
    /// ShowEqualSign3.
    /// </summary>
    public Property<bool> ShowEqualSign3Property
    {
        get { return privateShowEqualSign3Property; }
    }

    /// <summary>
    /// ShowEqualSign3.
    /// </summary>
    public bool ShowEqualSign3
    {
        get { return ShowEqualSign3Property.GetValue(); }
        set { ShowEqualSign3Property.SetValue(value); }
    }

    /// <summary>
    /// ShowItemSlot.
    /// </summary>
    protected readonly Property<bool> privateShowItemSlotProperty = new Property<bool>(false);

    /// <summary>
    /// ShowItemSlot.
    /// </summary>
    public Property<bool> ShowItemSlotProperty
    {
        get { return privateShowItemSlotProperty; }
    }

    /// <summary>
    /// ShowItemSlot.
    /// </summary>
    public bool ShowItemSlot
    {
        get { return ShowItemSlotProperty.GetValue(); }
        set { ShowItemSlotProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowEmptySlot.
    /// </summary>
    protected readonly Property<bool> privateShowEmptySlotProperty = new Property<bool>(false);

    /// <summary>
    /// ShowEmptySlot.
    /// </summary>
    public Property<bool> ShowEmptySlotProperty
    {
        get { return privateShowEmptySlotProperty; }
    }

    /// <summary>
    /// ShowEmptySlot.
    /// </summary>
    public bool ShowEmptySlot
    {
        get { return ShowEmptySlotProperty.GetValue(); }
        set { ShowEmptySlotProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowLockedSlot.
    /// </summary>
    protected readonly Property<bool> privateShowLockedSlotProperty = new Property<bool>(false);

    /// <summary>
    /// ShowLockedSlot.
    /// </summary>
    public Property<bool> ShowLockedSlotProperty
    {
        get { return privateShowLockedSlotProperty; }
    }

    /// <summary>
    /// ShowLockedSlot.
    /// </summary>
    public bool ShowLockedSlot
    {
        get { return ShowLockedSlotProperty.GetValue(); }
        set { ShowLockedSlotProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowImproverSlot.
    /// </summary>
    protected readonly Property<bool> privateShowImproverSlotProperty = new Property<bool>(false);

    /// <summary>
    /// ShowImproverSlot.
    /// </summary>
    public Property<bool> ShowImproverSlotProperty
    {
        get { return privateShowImproverSlotProperty; }
    }

    /// <summary>
    /// ShowImproverSlot.
    /// </summary>
    public bool ShowImproverSlot
    {
        get { return ShowImproverSlotProperty.GetValue(); }
        set { ShowImproverSlotProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowMarketTimerSlot.
    /// </summary>
    protected readonly Property<bool> privateShowMarketTimerSlotProperty = new Property<bool>(false);

    /// <summary>
    /// ShowMarketTimerSlot.
    /// </summary>
    public Property<bool> ShowMarketTimerSlotProperty
    {
        get { return privateShowMarketTimerSlotProperty; }
    }

    /// <summary>
    /// ShowMarketTimerSlot.
    /// </summary>
    public bool ShowMarketTimerSlot
    {
        get { return ShowMarketTimerSlotProperty.GetValue(); }
        set { ShowMarketTimerSlotProperty.SetValue(value); }
    }

    /// <summary>
    /// ImproverCategory.
    /// </summary>
    protected readonly Property<int> privateImproverCategoryProperty = new Property<int>(-1);

    /// <summary>
    /// ImproverCategory.
    /// </summary>
    public Property<int> ImproverCategoryProperty
    {
        get { return privateImproverCategoryProperty; }
    }

    /// <summary>
    /// ImproverCategory.
    /// </summary>
    public int ImproverCategory
    {
        get { return ImproverCategoryProperty.GetValue(); }
        set { ImproverCategoryProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowMechanicLock.
    /// </summary>
    protected readonly Property<bool> privateShowMechanicLockProperty = new Property<bool>();

    /// <summary>
    /// ShowMechanicLock.
    /// </summary>
    public Property<bool> ShowMechanicLockProperty
    {
        get { return privateShowMechanicLockProperty; }
    }

    /// <summary>
    /// ShowMechanicLock.
    /// </summary>
    public bool ShowMechanicLock
    {
        get { return ShowMechanicLockProperty.GetValue(); }
        set { ShowMechanicLockProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowEmptySlotLabel.
    /// </summary>
    protected readonly Property<bool> privateShowEmptySlotLabelProperty = new Property<bool>(false);

    /// <summary>
    /// ShowEmptySlotLabel.
    /// </summary>
    public Property<bool> ShowEmptySlotLabelProperty
    {
        get { return privateShowEmptySlotLabelProperty; }
    }

    /// <summary>
    /// ShowEmptySlotLabel.
    /// </summary>
    public bool ShowEmptySlotLabel
    {
        get { return ShowEmptySlotLabelProperty.GetValue(); }
        set { ShowEmptySlotLabelProperty.SetValue(value); }
    }

    /// <summary>
    /// ShowGreenRibbon.
    /// </summary>
    protected readonly Property<bool> privateShowGreenRibbonProperty = new Property<bool>(false);

    /// <summary>
    /// ShowGreenRibbon.
    /// </summary>
    public Property<bool> ShowGreenRibbonProperty
    {
        get { return privateShowGreenRibbonProperty; }
    }

    /// <summary>
    /// ShowGreenRibbon.
    /// </summary>
    public bool ShowGreenRibbon
    {
        get { return ShowGreenRibbonProperty.GetValue(); }
        set { ShowGreenRibbonProperty.SetValue(value); }
    }

    /// <summary>
    /// Locked.
    /// </summary>
    protected readonly Property<bool> privateLockedProperty = new Property<bool>(false);

    /// <summary>
    /// Locked.
    /// </summary>
    public Property<bool> LockedProperty
    {
        get { return privateLockedProperty; }
    }

    /// <summary>
    /// Locked.
    /// </summary>
    public bool Locked
    {
        get { return LockedProperty.GetValue(); }
        set { LockedProperty.SetValue(value); }
    }

    /// <summary>
    /// IsNewItem.
    /// </summary>
    protected readonly Property<bool> privateIsNewItemProperty = new Property<bool>(false);

    /// <summary>
    /// IsNewItem.
    /// </summary>
    public Property<bool> IsNewItemProperty
    {
        get { return privateIsNewItemProperty; }
    }

    /// <summary>
    /// IsNewItem.
    /// </summary>
    public bool IsNewItem
    {
        get { return IsNewItemProperty.GetValue(); }
        set { IsNewItemProperty.SetValue(value); }
    }

    /// <summary>
    /// BlueprintCategory.
    /// </summary>
    protected readonly IntProperty privateBlueprintCategoryProperty = new IntProperty();

    /// <summary>
    /// BlueprintCategory.
    /// </summary>
    public IntProperty BlueprintCategoryProperty
    {
        get { return privateBlueprintCategoryProperty; }
    }

    /// <summary>
    /// BlueprintCategory.
    /// </summary>
    public int BlueprintCategory
    {
        get { return BlueprintCategoryProperty.GetValue(); }
    }

    /// <summary>
    /// NodeName.
    /// </summary>
    protected readonly StringProperty privateNodeNameProperty = new StringProperty();

    /// <summary>
    /// NodeName.
    /// </summary>
    public StringProperty NodeNameProperty
    {
        get { return privateNodeNameProperty; }
    }

    /// <summary>
    /// NodeName.
    /// </summary>
    public string NodeName
    {
        get { return NodeNameProperty.GetValue(); }
    }

    /// <summary>
    /// LockAction.
    /// </summary>
    protected readonly StringProperty privateLockActionProperty = new StringProperty();

    /// <summary>
    /// LockAction.
    /// </summary>
    public StringProperty LockActionProperty
    {
        get { return privateLockActionProperty; }
    }

    /// <summary>
    /// LockAction.
    /// </summary>
    public string LockAction
    {
        get { return LockActionProperty.GetValue(); }
        set { LockActionProperty.SetValue(value); }
    }

    /// <summary>
    /// SlotPrice.
    /// </summary>
    protected readonly Property<int> privateSlotPriceProperty = new Property<int>(0);

    /// <summary>
    /// SlotPrice.
    /// </summary>
    public Property<int> SlotPriceProperty
    {
        get { return privateSlotPriceProperty; }
    }

    /// <summary>
    /// SlotPrice.
    /// </summary>
    public int SlotPrice
    {
        get { return SlotPriceProperty.GetValue(); }
        set { SlotPriceProperty.SetValue(value); }
    }

    /// <summary>
    /// SellPrice.
    /// </summary>
    protected readonly Property<int> privateSellPriceProperty = new Property<int>(0);

    /// <summary>
    /// SellPrice.
    /// </summary>
    public Property<int> SellPriceProperty
    {
        get { return privateSellPriceProperty; }
    }

    /// <summary>
    /// SellPrice.
    /// </summary>
    public int SellPrice
    {
        get { return SellPriceProperty.GetValue(); }
        set { SellPriceProperty.SetValue(value); }
    }

    /// <summary>
    /// RefreshPrice.
    /// </summary>
    protected readonly Property<int> privateRefreshPriceProperty = new Property<int>(0);

    /// <summary>
    /// RefreshPrice.
    /// </summary>
    public Property<int> RefreshPriceProperty
    {
        get { return privateRefreshPriceProperty; }
    }

    /// <summary>
    /// RefreshPrice.
    /// </summary>
    public int RefreshPrice
    {
        get { return RefreshPriceProperty.GetValue(); }
        set { RefreshPriceProperty.SetValue(value); }
    }

    /// <summary>
    /// RefreshTimer.
    /// </summary>
    protected readonly Property<int> privateRefreshTimerProperty = new Property<int>(0);

    /// <summary>
    /// RefreshTimer.
    /// </summary>
    public Property<int> RefreshTimerProperty
    {
        get { return privateRefreshTimerProperty; }
    }

    /// <summary>
    /// RefreshTimer.
    /// </summary>
    public int RefreshTimer
    {
        get { return RefreshTimerProperty.GetValue(); }
        set { RefreshTimerProperty.SetValue(value); }
    }
    #endregion //Properties
}
