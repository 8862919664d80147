/*
 * A view model for one upgrade blueprint from the player's inventory, shown for a given car, that
 * computes every display value once in the constructor and pushes it into EZData properties for
 * the UI to bind to. The constructor takes the item's blueprint and builds the icon key, parameter
 * slots, price and consumable line, plus-point flags, producer icon, grid pattern, car name, node
 * name and brand logo. Injected services supply the settings, profile and car assets that these
 * steps read. After construction only the selection, auction and lock flags have public setters.
 * Two click entry points forward this item to caller-supplied callbacks.
 */
using UnityEngine;
using System;
using System.Linq;
using EZData;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using Upgrades = EVTELIX.Upgrades;
using EVTELIX.Network.Thrift.Model;

public class VMInventoryListItem : EZData.Context
{
	/// <summary>
	/// Filled by DependencyInjector.InjectObject at the start of the constructor; settings and
	/// carAssetManager are read later in that same constructor.
	/// </summary>
	[Inject] private MarketManager marketManager;
	[Inject] private CarAssetManager carAssetManager;
	[Inject] private Settings settings;

	private short? schema = null;

	/// <summary>
	/// The car the item is priced and described against: its upgrades pick the producer icon, and
	/// its model and brand names fill the car name and logo, so it must be non-null.
	/// </summary>
	public readonly Car Car;

	/// <summary>
	/// Either callback may be null; the two click methods check before invoking.
	/// </summary>
	private Action<VMInventoryListItem> onClickCallback;
	private Action<VMInventoryListItem> onSelectButtonCallback;

	/// <summary>
	/// Backing stores for the bindable values; each is exposed through a public getter named
	/// without the "private" prefix, plus a plain-value getter that reads it.
	/// </summary>
	protected readonly Property<bool> privateSelectedProperty = new Property<bool> ();
	protected readonly Property<bool> privateAvailableForAuctionProperty = new Property<bool> ();
	protected readonly Property<bool> privateLockedProperty = new Property<bool> ();
	protected readonly Property<string> privateBlueprintIconProperty = new Property<string> ();
	protected readonly IntProperty privateBlueprintTypeProperty = new IntProperty ();
	protected readonly IntProperty privateBlueprintCategoryProperty = new IntProperty ();
	protected readonly IntProperty privatePriceFundsProperty = new IntProperty ();
	protected readonly IntProperty privateParametersCountProperty = new IntProperty ();
	protected readonly StringProperty privateParam1NameProperty = new StringProperty ();
	protected readonly StringProperty privateParam1ValueStringProperty = new StringProperty ();
	protected readonly StringProperty privateParam1AffectProperty = new StringProperty ();
	protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty ();
	protected readonly BoolProperty privateParam1SignProperty = new BoolProperty ();
	protected readonly StringProperty privateParam2NameProperty = new StringProperty ();
	protected readonly StringProperty privateParam2ValueStringProperty = new StringProperty ();
	protected readonly StringProperty privateParam2AffectProperty = new StringProperty ();
	protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty ();
	protected readonly BoolProperty privateParam2SignProperty = new BoolProperty ();
	protected readonly StringProperty privateParam3NameProperty = new StringProperty ();
	protected readonly StringProperty privateParam3ValueStringProperty = new StringProperty ();
	protected readonly StringProperty privateParam3AffectProperty = new StringProperty ();
	protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty ();
	protected readonly BoolProperty privateParam3SignProperty = new BoolProperty ();
	protected readonly BoolProperty privateNeedConsumableProperty = new BoolProperty ();
	protected readonly StringProperty privateNeedConsumableIconProperty = new StringProperty ();
	protected readonly StringProperty privateNeedConsumableCountStringProperty = new StringProperty ();
	protected readonly BoolProperty privateShowEmptySlotProperty = new BoolProperty ();
	protected readonly BoolProperty privateShowLockedSlotProperty = new BoolProperty ();
	protected readonly BoolProperty privateShowItemSlotProperty = new BoolProperty ();
	protected readonly BoolProperty privatePlusPoint1Property = new BoolProperty ();
	protected readonly BoolProperty privatePlusPoint2Property = new BoolProperty ();
	protected readonly BoolProperty privatePlusPoint3Property = new BoolProperty ();
	protected readonly StringProperty privateNodeNameProperty = new StringProperty ();
	protected readonly StringProperty privateCarNameProperty = new StringProperty ();
	protected readonly Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D> ();
	protected readonly BoolProperty privateAntriebProperty = new BoolProperty ();
	protected readonly BoolProperty privateDecProperty = new BoolProperty ();
	protected readonly BoolProperty privateGtProperty = new BoolProperty ();
	protected readonly BoolProperty privateScaProperty = new BoolProperty ();
	protected readonly BoolProperty privateTokyoProperty = new BoolProperty ();
	protected readonly BoolProperty privateEpProperty = new BoolProperty ();
	private readonly BoolProperty privateCarbonProperty = new BoolProperty ();
	protected readonly IntProperty privateUnmarketableProperty = new IntProperty ();
	protected readonly Property<string> privateGridPatternProperty = new Property<string> ();

	/// <summary>
	/// Fills every bound property from the inventory item and car in a fixed order, with no later
	/// refresh, so the item must be rebuilt to reflect changed inventory, prices or consumable
	/// counts.
	/// </summary>
	public VMInventoryListItem (InventoryItem inventoryItem, Car car, bool isLocked, Action<VMInventoryListItem> callback, Action<VMInventoryListItem> selectButtonCallback)
	{
		// Must run before anything else, because the price, consumable and logo steps below use
		// the injected services.
		DependencyInjector.InjectObject (this);

		Car = car;
		onClickCallback = callback;
		onSelectButtonCallback = selectButtonCallback;

		_inventoryItem = inventoryItem;
		IsLocked = isLocked;

		// A locked item is never offered for auction; an unlocked one starts as available and
		// unlocked.
		bool availableForAuction = true;
		bool locked = false;
		if (IsLocked)
		{
			availableForAuction = false;
			locked = true;
		}

		AvailableForAuctionProperty.SetValue (availableForAuction, true);
		LockedProperty.SetValue (locked, true);

		Id = _inventoryItem.Id;
		// BlueprintType carries the blueprint's plus-point count, not a separate type code.
		BlueprintTypeProperty.SetValue (_inventoryItem.UpgradeBlueprint.PlusPoints, true);
		// Builds the icon key from the numeric category and unit, e.g. category 2 and unit 3 give
		// "c2p3".
		BlueprintIconProperty.SetValue ("c" + (int) (_inventoryItem.UpgradeBlueprint.Category) + "p" + (int) (_inventoryItem.UpgradeBlueprint.Unit), true);

		// Parameters
		FillParametersRaw ();

		// Price
		Price = Upgrade.GetUpgradePrice (Car, _inventoryItem.UpgradeBlueprint.Category, _inventoryItem.UpgradeBlueprint.Unit, _inventoryItem.UpgradeBlueprint.PlusPoints);
		// PriceFunds shows only the funds amount; any consumable cost is handled just below.
		PriceFundsProperty.SetValue (Price.Amount, true);
		// Only the first consumable in the price is displayed, even if the price lists several.
		if (Price.HaveConsumables ())
		{
			NeedConsumableProperty.SetValue (true, true);
			var firstItem = Price.Consumables.First ();
			NeedConsumableIconProperty.SetValue ("Consumable-" + firstItem.Key.ToString (), true);
			int amount = settings.Profile.GetConsumable (firstItem.Key);
			// The owned count is colored green when it covers the requirement and red otherwise,
			// e.g. owning 3 of a required 5 gives "[FF0000]3[-]/5".
			if (amount >= firstItem.Value)
				NeedConsumableCountStringProperty.SetValue ("[00FF00]" + amount + "[-]/" + firstItem.Value, true);
			else
				NeedConsumableCountStringProperty.SetValue ("[FF0000]" + amount + "[-]/" + firstItem.Value, true);
		}
		else
		{
			NeedConsumableProperty.SetValue (false, true);
		}

		// Plus points
		BoolProperty[] plusPoints = { PlusPoint1Property, PlusPoint2Property, PlusPoint3Property };
		// All three flags are cleared first so the loop below only has to switch on the first
		// PlusPoints of them; PlusPoints must be at most 3 to stay inside the array, e.g. 2 lights
		// flags 1 and 2.
		foreach (var p in plusPoints)
			p.SetValue (false, true);
		for (int i = 0; i < _inventoryItem.UpgradeBlueprint.PlusPoints; i++)
			plusPoints[i].SetValue (true, true);

		// Producer icon
		UpgradeAttribute primary = Upgrades.GetUpgradeAssembly (Car.Upgrades, _inventoryItem.UpgradeBlueprint.Category).Primary;
		// The producer icon follows the primary attribute of the car's upgrade assembly for this
		// category. An attribute with no case here leaves all seven producer flags untouched;
		// otherwise SetProducerIcon turns exactly one on. No case here selects dec or gt.
		switch (primary)
		{
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.POWER:
			SetProducerIcon (tokyo: true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.WEIGHT:
			SetProducerIcon (tokyo: true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.GRIP:
			SetProducerIcon (sca: true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.DURABILITY:
			SetProducerIcon (ep:true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.TORQUE:
			SetProducerIcon (antrieb: true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_TORQUE:
			SetProducerIcon (carbon: true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_DURATION:
			SetProducerIcon (carbon: true);
			break;
		case EVTELIX.Network.Thrift.Model.UpgradeAttribute.SHIFT_TIME:
			SetProducerIcon (tokyo: true);
			break;
		}

		// Stored as the integer value of the category enum.
		BlueprintCategoryProperty.SetValue ((int) _inventoryItem.UpgradeBlueprint.Category, true);
		// The pattern name ends with the plus-point count, e.g. 2 plus points give
		// "bg_big_node_2".
		GridPatternProperty.SetValue ("bg_big_node_" + _inventoryItem.UpgradeBlueprint.PlusPoints, true);
		CarNameProperty.SetValue (Car.ModelName, true);
		// Unlike the icon key, the localization key uses the enum's text form, e.g. "Upgrade_" +
		// category + "_" + unit, and the localized text is upper-cased.
		NodeNameProperty.SetValue (Localization.Get("Upgrade_" + _inventoryItem.UpgradeBlueprint.Category + "_" + _inventoryItem.UpgradeBlueprint.Unit).ToUpper(), true);
		// Leaves the brand texture unset when no logo is found for the brand.
		SetCarLogo (Car.BrandName);

		// Unmarketable is only ever set to 1 here; a marketable item leaves the property at its
		// initial value.
		if (_inventoryItem.Unmarketable)
		{
			UnmarketableProperty.SetValue (1, true);
		}
	}

	/// <summary>
	/// Copied from the inventory item so callbacks can identify which item was clicked.
	/// </summary>
	public int Id { get; private set; }

	/// <summary>
	/// The full price, including any consumables, as returned by Upgrade.GetUpgradePrice for this
	/// car, category, unit and plus points.
	/// </summary>
	public Price Price { get; private set; }

	/// <summary>
	/// The inventory item this view model was built from; its blueprint drives every displayed
	/// value.
	/// </summary>
	public InventoryItem _inventoryItem { get; private set; }

	/// <summary>
	/// The lock state passed in at construction; Locked below is the bindable flag derived from it
	/// and can later change independently.
	/// </summary>
	public bool IsLocked { get; private set; }

	/// <summary>
	/// Writes all seven flags on every call, so passing one named argument as true turns that icon
	/// on and every other one off.
	/// </summary>
	private void SetProducerIcon(bool antrieb = false, bool ep = false, bool dec = false, bool gt = false, bool sca = false, bool tokyo = false, bool carbon = false)
	{
		AntriebProperty.SetValue (antrieb, true);
		DecProperty.SetValue (dec, true);
		GtProperty.SetValue (gt, true);
		ScaProperty.SetValue (sca, true);
		TokyoProperty.SetValue (tokyo, true);
		EpProperty.SetValue (ep, true);
		CarbonProperty.SetValue (carbon, true);
	}

	/// <summary>
	/// Copies up to three affections of the blueprint into the three parameter slots in collection
	/// order. Unlike the rest of the class, these values go through the single-argument SetValue.
	/// </summary>
	private void FillParametersRaw ()
	{
		var parameters = Upgrade.GetAffections (settings, _inventoryItem.UpgradeBlueprint, true);
		// The count is taken from the whole collection, including null entries, before any slot is
		// written.
		ParametersCountProperty.SetValue (parameters.Count);
		var paramsNames = new StringProperty[] { Param1NameProperty, Param2NameProperty, Param3NameProperty };
		var paramsAffects = new StringProperty[] { Param1AffectProperty, Param2AffectProperty, Param3AffectProperty };
		var paramsPositiveness = new BoolProperty[] { Param1PositiveProperty, Param2PositiveProperty, Param3PositiveProperty };
		var paramsSigns = new BoolProperty[] { Param1SignProperty, Param2SignProperty, Param3SignProperty };
		int index = 0;
		// The collection must hold no more than three entries, since index runs in step with it
		// into the three-slot arrays.
		foreach (var param in parameters)
		{
			// A null entry still takes its slot and its place in the count, but the slot is
			// blanked with empty text and false flags.
			if (param != null)
			{
				paramsPositiveness [index].SetValue (param.GetPositiveness (false, true));
				paramsSigns [index].SetValue (param.GetSign (false, true));
				paramsNames [index].SetValue (param.Attribute.Localize ());
				paramsAffects [index].SetValue (param.GetAffectText (false));
			}
			else
			{
				paramsNames [index].SetValue (string.Empty);
				paramsAffects [index].SetValue (string.Empty);
				paramsPositiveness [index].SetValue (false);
				paramsSigns [index].SetValue (false);
			}
			index++;
		}
	}

	/// <summary>
	/// Looks the brand up through the injected car asset manager.
	/// </summary>
	void SetCarLogo(string brandName)
	{
		var logo = carAssetManager.GetBrandLogo (brandName);
		// On a missing logo the property keeps whatever texture it already held.
		if (logo != null)
		{
			BrandTextureProperty.SetValue (logo, true);
		}
	}

	/// <summary>
	/// Forwards a click on the item itself to the caller's click callback, passing this instance.
	/// </summary>
	public void SelectThisMarketItem ()
	{
		if (onClickCallback != null)
		{
			onClickCallback (this);
		}
	}

	/// <summary>
	/// Forwards a click on the item's select button to its own callback, kept separate from the
	/// general click callback.
	/// </summary>
	public void SelectButtonClicked ()
	{
		if (onSelectButtonCallback != null)
		{
			onSelectButtonCallback (this);
		}
	}

	/// <summary>
	/// The selection flag is not set by the constructor; callers set it through Selected below.
	/// </summary>
	public Property<bool> SelectedProperty
	{
		get { return privateSelectedProperty; }
	}

	/// <summary>
	/// The setter writes through the bindable property, so bound UI follows the change.
	/// </summary>
	public bool Selected
	{
		get { return SelectedProperty.GetValue (); }
		set { SelectedProperty.SetValue (value, true); }
	}

	public Property<bool> AvailableForAuctionProperty
	{
		get { return privateAvailableForAuctionProperty; }
	}

	/// <summary>
	/// Writable after construction, so callers can reopen or close an unlocked item for auction.
	/// </summary>
	public bool AvailableForAuction
	{
		get { return AvailableForAuctionProperty.GetValue (); }
		set { AvailableForAuctionProperty.SetValue (value, true); }
	}

	public Property<bool> LockedProperty
	{
		get { return privateLockedProperty; }
	}

	/// <summary>
	/// Starts equal to IsLocked but can be changed through this setter without affecting IsLocked.
	/// </summary>
	public bool Locked
	{
		get { return LockedProperty.GetValue (); }
		set { LockedProperty.SetValue (value, true); }
	}

	public Property<string> BlueprintIconProperty
	{
		get { return privateBlueprintIconProperty; }
	}

	public string BlueprintIcon
	{
		get { return BlueprintIconProperty.GetValue (); }
	}

	/// <summary>
	/// Holds the blueprint's plus-point count, as set in the constructor.
	/// </summary>
	public IntProperty BlueprintTypeProperty
	{
		get { return privateBlueprintTypeProperty; }
	}

	public int BlueprintType
	{
		get { return BlueprintTypeProperty.GetValue (); }
	}

	/// <summary>
	/// The category as its integer enum value.
	/// </summary>
	public IntProperty BlueprintCategoryProperty
	{
		get { return privateBlueprintCategoryProperty; }
	}

	public int BlueprintCategory
	{
		get { return BlueprintCategoryProperty.GetValue (); }
	}

	/// <summary>
	/// The funds part of Price only.
	/// </summary>
	public IntProperty PriceFundsProperty
	{
		get { return privatePriceFundsProperty; }
	}

	public int PriceFunds
	{
		get { return PriceFundsProperty.GetValue (); }
	}

	/// <summary>
	/// Counts every affection entry, including null ones, so it can be more than the number of
	/// filled slots.
	/// </summary>
	public IntProperty ParametersCountProperty
	{
		get { return privateParametersCountProperty; }
	}

	public int ParametersCount
	{
		get { return ParametersCountProperty.GetValue (); }
	}

	public StringProperty Param1NameProperty
	{
		get { return privateParam1NameProperty; }
	}

	public string Param1Name
	{
		get { return Param1NameProperty.GetValue (); }
	}

	/// <summary>
	/// None of the three ParamNValueString properties is written in this class; they keep their
	/// initial values unless set elsewhere.
	/// </summary>
	public StringProperty Param1ValueStringProperty
	{
		get { return privateParam1ValueStringProperty; }
	}

	public string Param1ValueString
	{
		get { return Param1ValueStringProperty.GetValue (); }
	}

	public StringProperty Param1AffectProperty
	{
		get { return privateParam1AffectProperty; }
	}

	public string Param1Affect
	{
		get { return Param1AffectProperty.GetValue (); }
	}

	public BoolProperty Param1PositiveProperty
	{
		get { return privateParam1PositiveProperty; }
	}

	public bool Param1Positive
	{
		get { return Param1PositiveProperty.GetValue (); }
	}

	public BoolProperty Param1SignProperty
	{
		get { return privateParam1SignProperty; }
	}

	public bool Param1Sign
	{
		get { return Param1SignProperty.GetValue (); }
	}

	public StringProperty Param2NameProperty
	{
		get { return privateParam2NameProperty; }
	}

	public string Param2Name
	{
		get { return Param2NameProperty.GetValue (); }
	}

	public StringProperty Param2ValueStringProperty
	{
		get { return privateParam2ValueStringProperty; }
	}

	public string Param2ValueString
	{
		get { return Param2ValueStringProperty.GetValue (); }
	}

	public StringProperty Param2AffectProperty
	{
		get { return privateParam2AffectProperty; }
	}

	public string Param2Affect
	{
		get { return Param2AffectProperty.GetValue (); }
	}

	public BoolProperty Param2PositiveProperty
	{
		get { return privateParam2PositiveProperty; }
	}

	public bool Param2Positive
	{
		get { return Param2PositiveProperty.GetValue (); }
	}

	public BoolProperty Param2SignProperty
	{
		get { return privateParam2SignProperty; }
	}

	public bool Param2Sign
	{
		get { return Param2SignProperty.GetValue (); }
	}

	public StringProperty Param3NameProperty
	{
		get { return privateParam3NameProperty; }
	}

	public string Param3Name
	{
		get { return Param3NameProperty.GetValue (); }
	}

	public StringProperty Param3ValueStringProperty
	{
		get { return privateParam3ValueStringProperty; }
	}

	public string Param3ValueString
	{
		get { return Param3ValueStringProperty.GetValue (); }
	}

	public StringProperty Param3AffectProperty
	{
		get { return privateParam3AffectProperty; }
	}

	public string Param3Affect
	{
		get { return Param3AffectProperty.GetValue (); }
	}

	public BoolProperty Param3PositiveProperty
	{
		get { return privateParam3PositiveProperty; }
	}

	public bool Param3Positive
	{
		get { return Param3PositiveProperty.GetValue (); }
	}

	public BoolProperty Param3SignProperty
	{
		get { return privateParam3SignProperty; }
	}

	public bool Param3Sign
	{
		get { return Param3SignProperty.GetValue (); }
	}

	public BoolProperty NeedConsumableProperty
	{
		get { return privateNeedConsumableProperty; }
	}

	public bool NeedConsumable
	{
		get { return NeedConsumableProperty.GetValue (); }
	}

	public StringProperty NeedConsumableIconProperty
	{
		get { return privateNeedConsumableIconProperty; }
	}

	public string NeedConsumableIcon
	{
		get { return NeedConsumableIconProperty.GetValue (); }
	}

	public StringProperty NeedConsumableCountStringProperty
	{
		get { return privateNeedConsumableCountStringProperty; }
	}

	public string NeedConsumableCountString
	{
		get { return NeedConsumableCountStringProperty.GetValue (); }
	}

	/// <summary>
	/// The three slot flags are not written in this class.
	/// </summary>
	public BoolProperty ShowEmptySlotProperty
	{
		get { return privateShowEmptySlotProperty; }
	}

	public bool ShowEmptySlot
	{
		get { return ShowEmptySlotProperty.GetValue (); }
	}

	public BoolProperty ShowLockedSlotProperty
	{
		get { return privateShowLockedSlotProperty; }
	}

	public bool ShowLockedSlot
	{
		get { return ShowLockedSlotProperty.GetValue (); }
	}

	public BoolProperty ShowItemSlotProperty
	{
		get { return privateShowItemSlotProperty; }
	}

	public bool ShowItemSlot
	{
		get { return ShowItemSlotProperty.GetValue (); }
	}

	/// <summary>
	/// True for each of the first PlusPoints flags, as set by the constructor loop.
	/// </summary>
	public BoolProperty PlusPoint1Property
	{
		get { return privatePlusPoint1Property; }
	}

	public bool PlusPoint1
	{
		get { return PlusPoint1Property.GetValue (); }
	}

	public BoolProperty PlusPoint2Property
	{
		get { return privatePlusPoint2Property; }
	}

	public bool PlusPoint2
	{
		get { return PlusPoint2Property.GetValue (); }
	}

	public BoolProperty PlusPoint3Property
	{
		get { return privatePlusPoint3Property; }
	}

	public bool PlusPoint3
	{
		get { return PlusPoint3Property.GetValue (); }
	}

	public StringProperty NodeNameProperty
	{
		get { return privateNodeNameProperty; }
	}

	public string NodeName
	{
		get { return NodeNameProperty.GetValue (); }
	}

	public StringProperty CarNameProperty
	{
		get { return privateCarNameProperty; }
	}

	public string CarName
	{
		get { return CarNameProperty.GetValue (); }
	}

	/// <summary>
	/// Left unset when the asset manager returned no logo for the car's brand.
	/// </summary>
	public Property<Texture2D> BrandTextureProperty
	{
		get { return privateBrandTextureProperty; }
	}

	public Texture2D BrandTexture
	{
		get { return BrandTextureProperty.GetValue (); }
	}

	/// <summary>
	/// These seven flags form one group set together by SetProducerIcon, so at most one is true
	/// after it runs.
	/// </summary>
	public BoolProperty AntriebProperty
	{
		get { return privateAntriebProperty; }
	}

	public bool Antrieb
	{
		get { return AntriebProperty.GetValue (); }
	}

	public BoolProperty DecProperty
	{
		get { return privateDecProperty; }
	}

	public bool Dec
	{
		get { return DecProperty.GetValue (); }
	}

	public BoolProperty GtProperty
	{
		get { return privateGtProperty; }
	}

	public bool Gt
	{
		get { return GtProperty.GetValue (); }
	}

	public BoolProperty ScaProperty
	{
		get { return privateScaProperty; }
	}

	public bool Sca
	{
		get { return ScaProperty.GetValue (); }
	}

	public BoolProperty TokyoProperty
	{
		get { return privateTokyoProperty; }
	}

	public bool Tokyo
	{
		get { return TokyoProperty.GetValue (); }
	}

	public BoolProperty EpProperty
	{
		get { return privateEpProperty; }
	}

	public bool Ep
	{
		get { return EpProperty.GetValue (); }
	}

	public BoolProperty CarbonProperty
	{
		get { return privateCarbonProperty; }
	}

	public bool Carbon
	{
		get { return CarbonProperty.GetValue (); }
	}

	/// <summary>
	/// 1 when the inventory item is unmarketable.
	/// </summary>
	public IntProperty UnmarketableProperty
	{
		get { return privateUnmarketableProperty; }
	}

	public int Unmarketable
	{
		get { return UnmarketableProperty.GetValue (); }
	}

	/// <summary>
	/// Holds the "bg_big_node_" name built from the plus-point count.
	/// </summary>
	public Property<string> GridPatternProperty
	{
		get { return privateGridPatternProperty; }
	}

	public string GridPattern
	{
		get { return GridPatternProperty.GetValue (); }
	}
}
