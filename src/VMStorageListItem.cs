/*
 * A view model for one slot in a storage list, exposing its state as EZData properties for data
 * binding. The constructor does all the work: it injects dependencies, turns on one of three slot
 * visuals from the slot type, and, when an inventory item is given, fills price, consumable need,
 * plus-point markers, producer icon, parameter effects, names and brand logo from the item's
 * blueprint and the car. The four click methods hand the item itself back to callbacks supplied by
 * whoever builds the list. Nothing is recomputed after construction, so a changed item needs a new
 * instance.
 */
using EZData;
using EZData.Formatters;
using EZGUI.NotificationSystem;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using Upgrades = EVTELIX.Upgrades;
using EVTELIX.Network.Thrift.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Upgrade = EVTELIX.Upgrade;

/// <summary>
/// Instances are built once per slot, and every bindable value is written in the constructor; later
/// changes come only through the few setters (Selected, AvailableForAuction, Locked) or the owner's
/// callbacks.
/// </summary>
public class VMStorageListItem  : Context
{
	/// <summary>
	/// Copied from the inventory item, so it stays 0 for slots built without an item.
	/// </summary>
	public int Id {get; private set;}
	/// <summary>
	/// Computed from the car and the blueprint's category, unit and plus points; it stays null when
	/// no inventory item was passed.
	/// </summary>
	public Price Price {get; private set;}
	public InventoryItem InventoryItem {get; private set;}
	public StorageSlotType SlotType {get; private set;}
	public bool IsLocked {get; private set;}
	/// <summary>
	/// Integer value of the first consumable the price asks for, or 0 when none is required or
	/// there is no item.
	/// </summary>
	public int ConsumableType {get; private set;}
	/// <summary>
	/// Stock count such as "x5", wrapped in one of two colour tags depending on whether the profile
	/// holds at least the required amount; null when no consumable is needed.
	/// </summary>
	public string ConsumableCountStatus {get; private set;}

	/// <summary>
	/// Filled by DependencyInjector.InjectObject in the constructor, so it is null until that call.
	/// </summary>
	[Inject]
	private CarAssetManager carAssetManager;
	
	[Inject]
	private Settings settings;

    private short? schema;
    /// <summary>
    /// Must be non-null whenever an inventory item is passed, because the constructor reads its
    /// brand, model name and upgrades without a check.
    /// </summary>
    public readonly Car Car;

    /// <summary>
    /// Any of these four callbacks may be null; each click method checks before invoking.
    /// </summary>
    private readonly Action<VMStorageListItem> onClickCallback;
	private readonly Action<VMStorageListItem> onInstallButtonCallback;
	private readonly Action<VMStorageListItem> onSellButtonCallback;
	private readonly Action<VMStorageListItem> onCancelButtonCallback;

	/// <summary>
	/// Builds the whole slot state in one pass; callers pass null for inItem to get an empty or
	/// locked slot that shows no item data.
	/// </summary>
	public VMStorageListItem (StorageSlotType slotType, InventoryItem inItem, Car car, bool isLocked, int recallPrice, Action<VMStorageListItem> callback, Action<VMStorageListItem> installButtonCallback, Action<VMStorageListItem> sellButtonCallback, Action<VMStorageListItem> cancelButtonCallback)
	{
		// Injection must come first: settings is read for the consumable stock and carAssetManager
		// for the brand logo further down.
		DependencyInjector.InjectObject(this);

		this.SlotType = slotType;

		// Only the matching Show flag is set true; the other two keep their default. A slot type
		// outside these three leaves all of them unset.
		if (this.SlotType == StorageSlotType.EmptySlot)
		{
			this.ShowEmptySlotProperty.SetValue(true);
		}
		else if (this.SlotType == StorageSlotType.UsedSlot)
		{
			this.ShowItemSlotProperty.SetValue(true);
		}
		else if (this.SlotType == StorageSlotType.LockedSlot)
		{
			this.ShowLockedSlotProperty.SetValue(true);
		}

		// Stored even without an item so the owner can still read the car from the callback
		// argument.
		this.Car = car;

		this.onClickCallback = callback;
		this.onInstallButtonCallback = installButtonCallback;
		this.onSellButtonCallback = sellButtonCallback;
		this.onCancelButtonCallback = cancelButtonCallback;

        this.InventoryItem = inItem;
		// Without an item, only the slot flag, car and callbacks are set; Id, Price, IsLocked and
		// every display property keep their defaults.
		if (this.InventoryItem != null)
		{
			IsLocked = isLocked;
			bool availForAuction = true;
			bool locked = false;
			// Locked and available-for-auction are always opposites here: a locked item cannot go
			// to auction.
			if (IsLocked)
			{
				availForAuction = false;
				locked = true;
			}

			AvailableForAuctionProperty.SetValue(availForAuction);
			LockedProperty.SetValue(locked);

			this.SetCarLogo(Car.BrandName);

			this.Id = this.InventoryItem.Id;
			this.BlueprintTypeProperty.SetValue(this.InventoryItem.UpgradeBlueprint.PlusPoints);
			// Icon key built from the numeric category and unit, for example category 2 and unit 5
			// give "c2p5".
			this.BlueprintIconProperty.SetValue("c" + (int)this.InventoryItem.UpgradeBlueprint.Category + "p" + (int)this.InventoryItem.UpgradeBlueprint.Unit);

			// Must run after InventoryItem is assigned, since it reads the item's blueprint.
			this.FillParametersRaw();

			this.Price = Upgrade.GetUpgradePrice(this.Car, this.InventoryItem.UpgradeBlueprint.Category, this.InventoryItem.UpgradeBlueprint.Unit, this.InventoryItem.UpgradeBlueprint.PlusPoints);
			this.PriceFundsProperty.SetValue(this.Price.Amount);
			// When consumables are required, the icon, required count and stock status all
			// describe only the first entry the collection enumerates.
			if (Price.HaveConsumables())
			{
                NeedConsumableProperty.SetValue(true);
                KeyValuePair<Consumable, int> curconsumable = Price.Consumables.First();
				NeedConsumableIconProperty.SetValue("Consumable-" + curconsumable.Key.ToString());
				this.ConsumableType = (int)curconsumable.Key;

				// Current stock of that consumable in the player's profile, compared against the
				// required amount below.
				int inStorageCount = settings.Profile.GetConsumable(curconsumable.Key);

				RequiredConsumablesCountStringProperty.SetValue("x" + curconsumable.Value);

				// For example, 3 required with 5 in stock gives the first tag around "x5"; with 2
				// in stock it gives the second tag around "x2". The required "x3" is shown
				// separately.
				if (inStorageCount >= curconsumable.Value)
				{
					ConsumableCountStatus = "[00FF00]x" + inStorageCount + "[-]";
				}
				else
				{
					ConsumableCountStatus = "[FF0000]x" + inStorageCount + "[-]";
				}
			}
			else
			{
                NeedConsumableProperty.SetValue(false);
			}

			// Three markers, one per plus point; PlusPoints must lie between 0 and 3 because it
			// indexes this array.
			BoolProperty[] plusPointTypes = {PlusPoint1Property, PlusPoint2Property, PlusPoint3Property};
			
			// All markers are cleared first so that only the first PlusPoints ones end up true.
			for (int i = 0; i < plusPointTypes.Length; i++)
			{
				plusPointTypes[i].SetValue(false);
			}
			
			// For example, PlusPoints 2 turns on markers 1 and 2 and leaves marker 3 off.
			for (int i = 0; i < this.InventoryItem.UpgradeBlueprint.PlusPoints; i++)
			{
				plusPointTypes[i].SetValue(true);
			}

			// The producer icon depends on the primary attribute of the car's upgrade assembly for
			// this blueprint's category. The nitro cases and any unlisted attribute skip
			// SetProducerIcon, so all producer flags keep their defaults. No case here ever turns
			// on the dec or gt flags.
			UpgradeAttribute primaryAttr = Upgrades.GetUpgradeAssembly(Car.Upgrades, InventoryItem.UpgradeBlueprint.Category).Primary;
			switch(primaryAttr)
			{
				case UpgradeAttribute.POWER: { SetProducerIcon(tokyo: true); } break;
				case UpgradeAttribute.WEIGHT: { SetProducerIcon(tokyo: true); } break;
				case UpgradeAttribute.GRIP: { SetProducerIcon(sca: true); } break;
				case UpgradeAttribute.DURABILITY: { SetProducerIcon(ep: true); } break;
				case UpgradeAttribute.TORQUE: { SetProducerIcon(antrieb: true); } break;
				case UpgradeAttribute.NITRO_TORQUE: break;
				case UpgradeAttribute.NITRO_DURATION: break;
				case UpgradeAttribute.SHIFT_TIME: { SetProducerIcon(tokyo: true); } break;
			}
			BlueprintCategoryProperty.SetValue((int) this.InventoryItem.UpgradeBlueprint.Category);

			// Background name follows the plus-point count, for example "bg_big_node_2" for two
			// plus points.
			GridPatternProperty.SetValue("bg_big_node_" + this.InventoryItem.UpgradeBlueprint.PlusPoints);
			CarNameProperty.SetValue(Car.ModelName);
			// Unlike the icon key, this concatenates the enum names, not their integer values, and
			// upper-cases the localized text.
			NodeNameProperty.SetValue(Localization.Get("Upgrade_" + this.InventoryItem.UpgradeBlueprint.Category + "_" + this.InventoryItem.UpgradeBlueprint.Unit).ToUpper());
			
			// Only ever set to 1; marketable items keep the default of 0.
			if (this.InventoryItem.Unmarketable)
			{
				UnmarketableProperty.SetValue(1);
			}
			
			// The recall price is applied only to slots that hold an item.
			RecallPriceProperty.SetValue(recallPrice);
		}
	}

	/// <summary>
	/// Writes all six flags on every call so that any earlier producer flag is cleared; callers
	/// pass a single named argument as true.
	/// </summary>
	private void SetProducerIcon(bool antrieb = false, bool ep = false, bool dec = false, bool gt = false, bool sca = false, bool tokyo = false)
	{
		AntriebProperty.SetValue(antrieb);
		DecProperty.SetValue(dec);
		GtProperty.SetValue(gt);
		ScaProperty.SetValue(sca);
		TokyoProperty.SetValue(tokyo);
		EpProperty.SetValue(ep);
	}

	/// <summary>
	/// Writes name, formatted effect, positive and sign flags into up to three parameter slots, in
	/// the order GetAffections returns them. The full count goes to ParametersCountProperty, and
	/// the list must not hold more than three entries because i indexes fixed three-element arrays.
	/// </summary>
	private void FillParametersRaw()
	{
		List<Upgrade.Parameter> affects = Upgrade.GetAffections(this.settings, this.InventoryItem.UpgradeBlueprint, true);
		ParametersCountProperty.SetValue(affects.Count);

		StringProperty[] names = {Param1NameProperty, Param2NameProperty, Param3NameProperty};
		StringProperty[] affect = {Param1AffectProperty, Param2AffectProperty, Param3AffectProperty};
		BoolProperty[] positive = {Param1PositiveProperty, Param2PositiveProperty, Param3PositiveProperty};
		BoolProperty[] sign = {Param1SignProperty, Param2SignProperty, Param3SignProperty};

		int i = 0;
		foreach (Upgrade.Parameter attr in affects)
		{
			// A null entry still takes a slot: it gets an empty name and effect, and its positive
			// and sign flags are left untouched.
			string pointName = attr != null
				? Localization.Get("UpgradeParam_" + attr.Attribute.ToString().ToUpper())
				: String.Empty;
			string pointAffect = String.Empty;

			if (attr != null)
			{
				string valueType = Upgrade.GetAttributeSuffix(attr.Attribute);
                Upgrade.Formatter formatter = Upgrade.GetAttributeFormatter(attr.Attribute);

				// The raw effect is converted into the display measurement unit before any sign
				// test, so all flags and the text refer to the displayed number.
				float value = MeasurementUnit.ToMU(attr.Attribute, attr.BaseAffect).quantity;

                // For shift time a lower value is better, so zero or less counts as positive; for
                // other attributes zero or more does. A value of exactly zero is positive in both
                // cases.
                if (attr.Attribute == UpgradeAttribute.SHIFT_TIME)
                    positive[i].SetValue(value <= 0f);
                else
				    positive[i].SetValue(value >= 0f);
				
				// Mathf.Sign returns 1 for zero, so a zero effect sets the sign flag true for
				// ordinary attributes and false for shift time.
				sign[i].SetValue((attr.Attribute == UpgradeAttribute.SHIFT_TIME ? Mathf.Sign(value) < 0f : Mathf.Sign(value) > 0f));
				// A "+" is prefixed only for strictly positive values, so 0 gets no prefix even
				// though its sign flag may be true. The formatter and the attribute suffix come
				// from Upgrade per attribute.
				pointAffect = (value > 0f ? "+" : String.Empty) + formatter(value) + valueType;
			}

			// Written for every entry, including null ones, so a slot that had no data shows empty
			// text.
			names[i].SetValue(pointName);
			affect[i].SetValue(pointAffect);
			i++;
		}
	}

	/// <summary>
	/// When the asset manager has no logo for the brand, BrandTexture is left at its previous
	/// value, which on a new instance is the default.
	/// </summary>
	private void SetCarLogo(string brandName)
	{
		Texture2D texture = carAssetManager.GetBrandLogo(brandName);
		if (texture != null)
		{
			BrandTextureProperty.SetValue(texture);
		}
	}

    /// <summary>
    /// Forwards a row click to the owner with this item; with no callback the click is ignored.
    /// </summary>
    public void SelectThisMarketItem()
    {
        if (onClickCallback != null)
        {
            onClickCallback(this);
        }
    }

	/// <summary>
	/// Forwards the install button with this item as argument; does nothing when no callback was
	/// supplied.
	/// </summary>
	public void InstallButtonClicked()
	{
		if (onInstallButtonCallback != null)
		{
			onInstallButtonCallback(this);
		}
	}

	/// <summary>
	/// Forwards the sell button with this item as argument; does nothing when no callback was
	/// supplied.
	/// </summary>
	public void SellButtonClicked()
	{
		if (onSellButtonCallback != null)
		{
			onSellButtonCallback(this);
		}
	}

	/// <summary>
	/// Forwards the cancel button with this item as argument; does nothing when no callback was
	/// supplied.
	/// </summary>
	public void CancelButtonClicked()
	{
		if (onCancelButtonCallback != null)
		{
			onCancelButtonCallback(this);
		}
	}

	/// <summary>
	/// Every bindable value below follows one pattern: a readonly backing property object, an
	/// accessor that exposes it for binding, and a plain getter. Values must be changed through the
	/// property object so that bound views see the change.
	/// </summary>
	protected readonly EZData.Property<bool> privateSelectedProperty = new EZData.Property<bool>();
	public EZData.Property<bool> SelectedProperty
	{
		get {return privateSelectedProperty;}
	}
	public bool Selected
	{
		get {return SelectedProperty.GetValue();}
		set {SelectedProperty.SetValue(value);}
	}
	
	protected readonly EZData.Property<bool> privateAvailableForAuctionProperty = new EZData.Property<bool>();
	public EZData.Property<bool> AvailableForAuctionProperty
	{
		get {return privateAvailableForAuctionProperty;}
	}
	/// <summary>
	/// Set in the constructor as the inverse of the lock state; the public setter lets the owner
	/// change it later.
	/// </summary>
	public bool AvailableForAuction
	{
		get {return AvailableForAuctionProperty.GetValue();}
		set {AvailableForAuctionProperty.SetValue(value);}
	}
	
	protected readonly EZData.Property<bool> privateLockedProperty = new EZData.Property<bool>();
	public EZData.Property<bool> LockedProperty
	{
		get {return privateLockedProperty;}
	}
	public bool Locked
	{
		get {return LockedProperty.GetValue();}
		set {LockedProperty.SetValue(value);}
	}

    protected readonly EZData.Property<string> privateBlueprintIconProperty = new EZData.Property<string>();
    public EZData.Property<string> BlueprintIconProperty
	{
        get { return privateBlueprintIconProperty; }
	}
    /// <summary>
    /// Read-only wrapper over the "c&lt;category&gt;p&lt;unit&gt;" key built in the constructor.
    /// </summary>
    public string BlueprintIcon
	{
        get { return BlueprintIconProperty.GetValue(); }
	}
	
	protected readonly EZData.IntProperty privateBlueprintTypeProperty = new EZData.IntProperty();
	public EZData.IntProperty BlueprintTypeProperty
	{
		get {return privateBlueprintTypeProperty;}
	}
	/// <summary>
	/// Holds the blueprint's plus-point count, not its category.
	/// </summary>
	public int BlueprintType
	{
		get {return BlueprintTypeProperty.GetValue();}
	}
	
	protected readonly EZData.IntProperty privateBlueprintCategoryProperty = new EZData.IntProperty();
	public EZData.IntProperty BlueprintCategoryProperty
	{
		get {return privateBlueprintCategoryProperty;}
	}
	public int BlueprintCategory
	{
		get {return BlueprintCategoryProperty.GetValue();}
	}

	protected readonly EZData.IntProperty privatePriceFundsProperty = new EZData.IntProperty();
	public EZData.IntProperty PriceFundsProperty
	{
		get {return privatePriceFundsProperty;}
	}
	/// <summary>
	/// Holds Price.Amount, copied once in the constructor.
	/// </summary>
	public int PriceFunds
	{
		get {return PriceFundsProperty.GetValue();}
	}
	
	protected readonly EZData.IntProperty privateParametersCountProperty = new EZData.IntProperty();
	public EZData.IntProperty ParametersCountProperty
	{
		get {return privateParametersCountProperty;}
	}
	/// <summary>
	/// Full number of affected parameters, which may include null entries that show as empty slots.
	/// </summary>
	public int ParametersCount
	{
		get {return ParametersCountProperty.GetValue();}
	}

	protected readonly EZData.StringProperty privateParam1NameProperty = new EZData.StringProperty();
	public EZData.StringProperty Param1NameProperty
	{
		get {return privateParam1NameProperty;}
	}
	public string Param1Name
	{
		get {return Param1NameProperty.GetValue();}
	}

	protected readonly EZData.StringProperty privateParam1ValueStringProperty = new EZData.StringProperty();
	public EZData.StringProperty Param1ValueStringProperty
	{
		get {return privateParam1ValueStringProperty;}
	}
	public string Param1ValueString
	{
		get {return Param1ValueStringProperty.GetValue();}
	}

	protected readonly EZData.StringProperty privateParam1AffectProperty = new EZData.StringProperty();
	public EZData.StringProperty Param1AffectProperty
	{
		get {return privateParam1AffectProperty;}
	}
	public string Param1Affect
	{
		get {return Param1AffectProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateParam1PositiveProperty = new EZData.BoolProperty();
	public EZData.BoolProperty Param1PositiveProperty
	{
		get {return privateParam1PositiveProperty;}
	}
	/// <summary>
	/// True when the displayed effect counts as an improvement, with shift time inverted.
	/// </summary>
	public bool Param1Positive
	{
		get {return Param1PositiveProperty.GetValue();}
	}

	protected readonly EZData.BoolProperty privateParam1SignProperty = new EZData.BoolProperty();
	public EZData.BoolProperty Param1SignProperty
	{
		get {return privateParam1SignProperty;}
	}
	/// <summary>
	/// Raw sign flag, true for a positive value, or a negative one for shift time; zero follows the
	/// Mathf.Sign rule described in FillParametersRaw.
	/// </summary>
	public bool Param1Sign
	{
		get {return Param1SignProperty.GetValue();}
	}

	protected readonly EZData.StringProperty privateParam2NameProperty = new EZData.StringProperty();
	public EZData.StringProperty Param2NameProperty
	{
		get {return privateParam2NameProperty;}
	}
	public string Param2Name
	{
		get {return Param2NameProperty.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateParam2ValueStringProperty = new EZData.StringProperty();
	public EZData.StringProperty Param2ValueStringProperty
	{
		get {return privateParam2ValueStringProperty;}
	}
	public string Param2ValueString
	{
		get {return Param2ValueStringProperty.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateParam2AffectProperty = new EZData.StringProperty();
	public EZData.StringProperty Param2AffectProperty
	{
		get {return privateParam2AffectProperty;}
	}
	public string Param2Affect
	{
		get {return Param2AffectProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateParam2PositiveProperty = new EZData.BoolProperty();
	public EZData.BoolProperty Param2PositiveProperty
	{
		get {return privateParam2PositiveProperty;}
	}
	public bool Param2Positive
	{
		get {return Param2PositiveProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateParam2SignProperty = new EZData.BoolProperty();
	public EZData.BoolProperty Param2SignProperty
	{
		get {return privateParam2SignProperty;}
	}
	public bool Param2Sign
	{
		get {return Param2SignProperty.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateParam3NameProperty = new EZData.StringProperty();
	public EZData.StringProperty Param3NameProperty
	{
		get {return privateParam3NameProperty;}
	}
	public string Param3Name
	{
		get {return Param3NameProperty.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateParam3ValueStringProperty = new EZData.StringProperty();
	public EZData.StringProperty Param3ValueStringProperty
	{
		get {return privateParam3ValueStringProperty;}
	}
	public string Param3ValueString
	{
		get {return Param3ValueStringProperty.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateParam3AffectProperty = new EZData.StringProperty();
	public EZData.StringProperty Param3AffectProperty
	{
		get {return privateParam3AffectProperty;}
	}
	public string Param3Affect
	{
		get {return Param3AffectProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateParam3PositiveProperty = new EZData.BoolProperty();
	public EZData.BoolProperty Param3PositiveProperty
	{
		get {return privateParam3PositiveProperty;}
	}
	public bool Param3Positive
	{
		get {return Param3PositiveProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateParam3SignProperty = new EZData.BoolProperty();
	public EZData.BoolProperty Param3SignProperty
	{
		get {return privateParam3SignProperty;}
	}
	public bool Param3Sign
	{
		get {return Param3SignProperty.GetValue();}
	}

	protected readonly EZData.BoolProperty privateNeedConsumableProperty = new EZData.BoolProperty();
	public EZData.BoolProperty NeedConsumableProperty
	{
		get {return privateNeedConsumableProperty;}
	}
	/// <summary>
	/// True only when the computed price lists at least one consumable; false for items that need
	/// none and left at the default for slots with no item.
	/// </summary>
	public bool NeedConsumable
	{
		get {return NeedConsumableProperty.GetValue();}
	}

	protected readonly EZData.StringProperty privateNeedConsumableIconProperty = new EZData.StringProperty();
	public EZData.StringProperty NeedConsumableIconProperty
	{
		get {return privateNeedConsumableIconProperty;}
	}
	public string NeedConsumableIcon
	{
		get {return NeedConsumableIconProperty.GetValue();}
	}

	protected readonly EZData.StringProperty privateRequiredConsumablesCountStringProperty = new EZData.StringProperty();
	public EZData.StringProperty RequiredConsumablesCountStringProperty
	{
		get {return privateRequiredConsumablesCountStringProperty;}
	}
	/// <summary>
	/// Required amount with an "x" prefix, for example "x3".
	/// </summary>
	public string RequiredConsumablesCountString
	{
		get {return RequiredConsumablesCountStringProperty.GetValue();}
	}

	protected readonly EZData.BoolProperty privateShowEmptySlotProperty = new EZData.BoolProperty();
	public EZData.BoolProperty ShowEmptySlotProperty
	{
		get {return privateShowEmptySlotProperty;}
	}
	public bool ShowEmptySlot
	{
		get {return ShowEmptySlotProperty.GetValue();}
	}

	protected readonly EZData.BoolProperty privateShowLockedSlotProperty = new EZData.BoolProperty();
	public EZData.BoolProperty ShowLockedSlotProperty
	{
		get {return privateShowLockedSlotProperty;}
	}
	public bool ShowLockedSlot
	{
		get {return ShowLockedSlotProperty.GetValue();}
	}

	protected readonly EZData.BoolProperty privateShowItemSlotProperty = new EZData.BoolProperty();
	public EZData.BoolProperty ShowItemSlotProperty
	{
		get {return privateShowItemSlotProperty;}
	}
	public bool ShowItemSlot
	{
		get {return ShowItemSlotProperty.GetValue();}
	}

	protected readonly EZData.BoolProperty privatePlusPoint1Property = new EZData.BoolProperty();
	public EZData.BoolProperty PlusPoint1Property
	{
		get {return privatePlusPoint1Property;}
	}
	/// <summary>
	/// The three PlusPoint flags fill from the first onward, so PlusPoint3 true implies the other
	/// two are true.
	/// </summary>
	public bool PlusPoint1
	{
		get {return PlusPoint1Property.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privatePlusPoint2Property = new EZData.BoolProperty();
	public EZData.BoolProperty PlusPoint2Property
	{
		get {return privatePlusPoint2Property;}
	}
	public bool PlusPoint2
	{
		get {return PlusPoint2Property.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privatePlusPoint3Property = new EZData.BoolProperty();
	public EZData.BoolProperty PlusPoint3Property
	{
		get {return privatePlusPoint3Property;}
	}
	public bool PlusPoint3
	{
		get {return PlusPoint3Property.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateNodeNameProperty = new EZData.StringProperty();
	public EZData.StringProperty NodeNameProperty
	{
		get {return privateNodeNameProperty;}
	}
	/// <summary>
	/// Localized and upper-cased upgrade name built from the blueprint's category and unit names.
	/// </summary>
	public string NodeName
	{
		get {return NodeNameProperty.GetValue();}
	}
	
	protected readonly EZData.StringProperty privateCarNameProperty = new EZData.StringProperty();
	public EZData.StringProperty CarNameProperty
	{
		get {return privateCarNameProperty;}
	}
	public string CarName
	{
		get {return CarNameProperty.GetValue();}
	}
	
	protected readonly EZData.IntProperty privateSalePriceProperty = new EZData.IntProperty();
	public EZData.IntProperty SalePriceProperty
	{
		get {return privateSalePriceProperty;}
	}
	public int SalePrice
	{
		get {return SalePriceProperty.GetValue();}
	}
	
	protected readonly EZData.IntProperty privateRecallPriceProperty = new EZData.IntProperty();
	public EZData.IntProperty RecallPriceProperty
	{
		get {return privateRecallPriceProperty;}
	}
	/// <summary>
	/// The recall price passed to the constructor; it stays 0 for slots without an item.
	/// </summary>
	public int RecallPrice
	{
		get {return RecallPriceProperty.GetValue();}
	}
	
	protected readonly EZData.Property<Texture2D> privateBrandTextureProperty = new EZData.Property<Texture2D>();
	public EZData.Property<Texture2D> BrandTextureProperty
	{
		get {return privateBrandTextureProperty;}
	}
	/// <summary>
	/// Null until a brand logo has been found for the car.
	/// </summary>
	public Texture2D BrandTexture
	{
		get {return BrandTextureProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateAntriebProperty = new EZData.BoolProperty();
	public EZData.BoolProperty AntriebProperty
	{
		get {return privateAntriebProperty;}
	}
	public bool Antrieb
	{
		get {return AntriebProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateDecProperty = new EZData.BoolProperty();
	public EZData.BoolProperty DecProperty
	{
		get {return privateDecProperty;}
	}
	public bool Dec
	{
		get {return DecProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateGtProperty = new EZData.BoolProperty();
	public EZData.BoolProperty GtProperty
	{
		get {return privateGtProperty;}
	}
	public bool Gt
	{
		get {return GtProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateScaProperty = new EZData.BoolProperty();
	public EZData.BoolProperty ScaProperty
	{
		get {return privateScaProperty;}
	}
	public bool Sca
	{
		get {return ScaProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateTokyoProperty = new EZData.BoolProperty();
	public EZData.BoolProperty TokyoProperty
	{
		get {return privateTokyoProperty;}
	}
	public bool Tokyo
	{
		get {return TokyoProperty.GetValue();}
	}
	
	protected readonly EZData.BoolProperty privateEpProperty = new EZData.BoolProperty();
	public EZData.BoolProperty EpProperty
	{
		get {return privateEpProperty;}
	}
	public bool Ep
	{
		get {return EpProperty.GetValue();}
	}
	
	protected readonly EZData.IntProperty privateUnmarketableProperty = new EZData.IntProperty();
	public EZData.IntProperty UnmarketableProperty
	{
		get {return privateUnmarketableProperty;}
	}
	/// <summary>
	/// Integer flag: 1 for unmarketable items, otherwise 0.
	/// </summary>
	public int Unmarketable
	{
		get {return UnmarketableProperty.GetValue();}
	}
	
	protected readonly EZData.Property<string> privateGridPatternProperty = new EZData.Property<string>();
	public EZData.Property<string> GridPatternProperty
	{
		get {return privateGridPatternProperty;}
	}
	/// <summary>
	/// Background name such as "bg_big_node_3", derived from the plus-point count.
	/// </summary>
	public string GridPattern
	{
		get {return GridPatternProperty.GetValue();}
	}
}
