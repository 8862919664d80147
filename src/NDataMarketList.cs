/*
 * Holds the observable state for a market list screen as one EZData context: a collection of
 * market items plus many typed Property objects covering the selected item's blueprint,
 * parameters, consumables, pricing, lock and improver or card state. Each value sits in a field
 * and is exposed twice, once as the Property object itself and once as a plain CLR accessor that
 * reads it, and for some values also writes it. Writes go through SetValue on the shared Property
 * instance, so any code or binding holding that instance sees the same value. GridPattern is the
 * only accessor with logic: its setter also chooses the grid background sprite.
 */
using EZData;
using UnityEngine;

/// <summary>
/// Context subclass made only of property fields and accessors. Values with just a getter can still
/// be changed by any caller, through SetValue on the public XProperty accessor.
/// </summary>
public class NDataMarketList : Context
{
	/// <summary>
	/// Item list for the screen. It is exposed only as the collection itself, so callers change its
	/// contents rather than replace it.
	/// </summary>
	protected Collection<NDataMarketItem> privateMarketItemListProperty = new Collection<NDataMarketItem>(false);

	protected BoolProperty privateShowSelectedProperty = new BoolProperty();

	/// <summary>
	/// Starts at -1, not 0, so an unset value can be told apart from a real zero.
	/// </summary>
	protected Property<int> privatePlusPointsProperty = new Property<int>(-1);

	protected Property<int> privateImproverStarsCountProperty = new Property<int>(0);

	protected Property<string> privateBlueprintIconProperty = new Property<string>();

	protected BoolProperty privateAntriebProperty = new BoolProperty();

	protected BoolProperty privateDecProperty = new BoolProperty();

	protected BoolProperty privateGtProperty = new BoolProperty();

	protected BoolProperty privateScaProperty = new BoolProperty();

	protected BoolProperty privateTokyoProperty = new BoolProperty();

	protected BoolProperty privateEpProperty = new BoolProperty();

	/// <summary>
	/// Private rather than protected like its neighbours, so subclasses reach it only through
	/// CarbonProperty.
	/// </summary>
	private BoolProperty privateCarbonProperty = new BoolProperty();

	protected IntProperty privateBlueprintTypeProperty = new IntProperty();

	protected IntProperty privateBlueprintCategoryProperty = new IntProperty();

	/// <summary>
	/// Starts at -1, like PlusPoints, before any category is assigned.
	/// </summary>
	protected Property<int> privateImproverCategoryProperty = new Property<int>(-1);

	/// <summary>
	/// Written by the GridPattern setter alongside the pattern value. Until that setter first runs,
	/// it keeps this initial value.
	/// </summary>
	protected Property<string> privateGridPatternSpriteProperty = new Property<string>(string.Empty);

	protected Property<int> privateGridPatternProperty = new Property<int>();

	protected IntProperty privatePriceFundsProperty = new IntProperty();

	protected IntProperty privateParametersCountProperty = new IntProperty();

	/// <summary>
	/// First of three parameter slots. Each slot has a name, base and current affect strings, white
	/// and colored float values, and positive and sign flags. The short affect strings for all
	/// three slots are declared together further down.
	/// </summary>
	protected StringProperty privateParam1NameProperty = new StringProperty();

	protected StringProperty privateParam1BaseAffectProperty = new StringProperty();

	protected StringProperty privateParam1AffectProperty = new StringProperty();

	protected FloatProperty privateParam1ValueWhiteProperty = new FloatProperty();

	protected FloatProperty privateParam1ValueColoredProperty = new FloatProperty();

	protected BoolProperty privateParam1PositiveProperty = new BoolProperty();

	protected BoolProperty privateParam1SignProperty = new BoolProperty();

	protected StringProperty privateParam2NameProperty = new StringProperty();

	protected StringProperty privateParam2BaseAffectProperty = new StringProperty();

	protected StringProperty privateParam2AffectProperty = new StringProperty();

	protected FloatProperty privateParam2ValueWhiteProperty = new FloatProperty();

	protected FloatProperty privateParam2ValueColoredProperty = new FloatProperty();

	protected BoolProperty privateParam2PositiveProperty = new BoolProperty();

	protected BoolProperty privateParam2SignProperty = new BoolProperty();

	protected StringProperty privateParam3NameProperty = new StringProperty();

	protected StringProperty privateParam3BaseAffectProperty = new StringProperty();

	protected StringProperty privateParam3AffectProperty = new StringProperty();

	/// <summary>
	/// Short affect strings for slots 1 to 3, grouped here rather than inside each slot. Their
	/// accessors follow the same order.
	/// </summary>
	protected StringProperty privateParam1AffectShortProperty = new StringProperty();

	protected StringProperty privateParam2AffectShortProperty = new StringProperty();

	protected StringProperty privateParam3AffectShortProperty = new StringProperty();

	protected FloatProperty privateParam3ValueWhiteProperty = new FloatProperty();

	protected FloatProperty privateParam3ValueColoredProperty = new FloatProperty();

	protected BoolProperty privateParam3PositiveProperty = new BoolProperty();

	protected BoolProperty privateParam3SignProperty = new BoolProperty();

	/// <summary>
	/// Consumable requirement: a flag, an icon name and a preformatted count string. Nothing here
	/// keeps them consistent with each other.
	/// </summary>
	protected BoolProperty privateNeedConsumableProperty = new BoolProperty();

	protected StringProperty privateNeedConsumableIconProperty = new StringProperty();

	protected StringProperty privateNeedConsumableCountStringProperty = new StringProperty();

	protected StringProperty privateNodeNameProperty = new StringProperty();

	protected StringProperty privateCarNameProperty = new StringProperty();

	protected StringProperty privateImproverActionNameProperty = new StringProperty();

	protected StringProperty privateMarketItemPriceProperty = new StringProperty();

	/// <summary>
	/// The only readonly field. The field cannot be reassigned, so ListContentsProperty always
	/// returns the instance created here.
	/// </summary>
	private readonly Property<string> _privateListContentsProperty = new Property<string>();

	protected StringProperty privateSellerNameProperty = new StringProperty();

	/// <summary>
	/// Starts true, so the buy button counts as enabled until something sets it false.
	/// </summary>
	protected Property<bool> privateEnableBuyButtonProperty = new Property<bool>(true);

	/// <summary>
	/// Eight fixed consumable slots as separate properties, not a collection. Adding a ninth means
	/// a new field and a new accessor pair.
	/// </summary>
	protected StringProperty privateConsumable1Property = new StringProperty();

	protected StringProperty privateConsumable2Property = new StringProperty();

	protected StringProperty privateConsumable3Property = new StringProperty();

	protected StringProperty privateConsumable4Property = new StringProperty();

	protected StringProperty privateConsumable5Property = new StringProperty();

	protected StringProperty privateConsumable6Property = new StringProperty();

	protected StringProperty privateConsumable7Property = new StringProperty();

	protected StringProperty privateConsumable8Property = new StringProperty();

	protected Property<bool> privateAvailableForAuctionProperty = new Property<bool>();

	protected Property<bool> privateAvailableForInstallProperty = new Property<bool>();

	protected Property<bool> privateLockedProperty = new Property<bool>();

	protected IntProperty privateRecallPriceProperty = new IntProperty();

	protected Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D>();

	/// <summary>
	/// Starts true, so the profile is treated as locked until it is explicitly cleared.
	/// </summary>
	protected Property<bool> privateIsProfileLockedProperty = new Property<bool>(true);

	protected Property<bool> privateIsBlueprintImproverProperty = new Property<bool>(false);

	protected Property<string> privateUseImproverBtnLabelProperty = new Property<string>();

	protected Property<string> privateUseImproverIconProperty = new Property<string>();

	protected Property<string> privateBlueprintImproverIconProperty = new Property<string>();

	protected StringProperty privateLockActionProperty = new StringProperty();

	/// <summary>
	/// Redraw and upgrade card flags both start false. Nothing in this class stops both from being
	/// true at once.
	/// </summary>
	protected Property<bool> privateIsRedrawCardProperty = new Property<bool>(false);

	protected Property<bool> privateIsUpgradeCardProperty = new Property<bool>(false);

	/// <summary>
	/// From and to star counts both start at 1. They are stored separately, and this class does not
	/// require the target to exceed the source.
	/// </summary>
	protected Property<int> privateUpgradeFromStarsProperty = new Property<int>(1);

	protected Property<int> privateUpgradeToStarsProperty = new Property<int>(1);

	protected Property<string> privateNoBlueprintsToImproveProperty = new Property<string>(string.Empty);

	/// <summary>
	/// Price starts at 0 and is hidden. The visibility flag is independent, so setting a price
	/// alone does not show it.
	/// </summary>
	protected Property<int> privateSellPriceProperty = new Property<int>(0);

	protected Property<bool> privateShowSellPriceProperty = new Property<bool>(false);

	/// <summary>
	/// Returns the same collection instance for the lifetime of the context.
	/// </summary>
	public Collection<NDataMarketItem> MarketItemList => privateMarketItemListProperty;

	public BoolProperty ShowSelectedProperty => privateShowSelectedProperty;

	/// <summary>
	/// Read-write wrapper. The getter and setter delegate to ShowSelectedProperty, so writing here
	/// and calling SetValue on the property are equivalent.
	/// </summary>
	public bool ShowSelected
	{
		get
		{
			return ShowSelectedProperty.GetValue();
		}
		set
		{
			ShowSelectedProperty.SetValue(value);
		}
	}

	public Property<int> PlusPointsProperty => privatePlusPointsProperty;

	public int PlusPoints
	{
		get
		{
			return PlusPointsProperty.GetValue();
		}
		set
		{
			PlusPointsProperty.SetValue(value);
		}
	}

	public Property<int> ImproverStarsCountProperty => privateImproverStarsCountProperty;

	public int ImproverStarsCount
	{
		get
		{
			return ImproverStarsCountProperty.GetValue();
		}
		set
		{
			ImproverStarsCountProperty.SetValue(value);
		}
	}

	public Property<string> BlueprintIconProperty => privateBlueprintIconProperty;

	/// <summary>
	/// Getter only. To change the icon, callers use BlueprintIconProperty.SetValue.
	/// </summary>
	public string BlueprintIcon => BlueprintIconProperty.GetValue();

	/// <summary>
	/// Seven boolean flags, Antrieb through Carbon, each exposed read-only in the same way. Their
	/// values are set only through the Property objects.
	/// </summary>
	public BoolProperty AntriebProperty => privateAntriebProperty;

	public bool Antrieb => AntriebProperty.GetValue();

	public BoolProperty DecProperty => privateDecProperty;

	public bool Dec => DecProperty.GetValue();

	public BoolProperty GtProperty => privateGtProperty;

	public bool Gt => GtProperty.GetValue();

	public BoolProperty ScaProperty => privateScaProperty;

	public bool Sca => ScaProperty.GetValue();

	public BoolProperty TokyoProperty => privateTokyoProperty;

	public bool Tokyo => TokyoProperty.GetValue();

	public BoolProperty EpProperty => privateEpProperty;

	public bool Ep => EpProperty.GetValue();

	public BoolProperty CarbonProperty => privateCarbonProperty;

	public bool Carbon => CarbonProperty.GetValue();

	public IntProperty BlueprintTypeProperty => privateBlueprintTypeProperty;

	/// <summary>
	/// Blueprint type and category are plain ints stored as given. No range is checked here.
	/// </summary>
	public int BlueprintType => BlueprintTypeProperty.GetValue();

	public IntProperty BlueprintCategoryProperty => privateBlueprintCategoryProperty;

	public int BlueprintCategory => BlueprintCategoryProperty.GetValue();

	public Property<int> ImproverCategoryProperty => privateImproverCategoryProperty;

	/// <summary>
	/// Read-write, unlike BlueprintType and BlueprintCategory, which only have getters.
	/// </summary>
	public int ImproverCategory
	{
		get
		{
			return ImproverCategoryProperty.GetValue();
		}
		set
		{
			ImproverCategoryProperty.SetValue(value);
		}
	}

	public Property<string> GridPatternSpriteProperty => privateGridPatternSpriteProperty;

	public string GridPatternSprite
	{
		get
		{
			return GridPatternSpriteProperty.GetValue();
		}
		set
		{
			GridPatternSpriteProperty.SetValue(value);
		}
	}

	public Property<int> GridPatternProperty => privateGridPatternProperty;

	/// <summary>
	/// The getter returns the stored pattern, which can differ from the last value assigned,
	/// because the setter rewrites 3.
	/// </summary>
	public int GridPattern
	{
		get
		{
			return GridPatternProperty.GetValue();
		}
		set
		{
			// An input of 3 is stored as 2 with the _b sprite. Every other input, including 2, is
			// stored unchanged with the _w sprite. So assigning 3 and then reading back gives 2.
			if (value == 3)
			{
				// The pattern is set before the sprite, so a listener on GridPatternProperty that
				// runs during this call may still see the previous sprite.
				GridPatternProperty.SetValue(2);
				GridPatternSprite = "Blueprints_bg_big_b";
			}
			else
			{
				// Any value other than 3, negative or out of range included, passes through
				// unchanged here.
				GridPatternProperty.SetValue(value);
				GridPatternSprite = "Blueprints_bg_big_w";
			}
		}
	}

	public IntProperty PriceFundsProperty => privatePriceFundsProperty;

	/// <summary>
	/// Read-only funds price. MarketItemPrice below is a separate string, and nothing links the
	/// two.
	/// </summary>
	public int PriceFunds => PriceFundsProperty.GetValue();

	public IntProperty ParametersCountProperty => privateParametersCountProperty;

	/// <summary>
	/// A stored count only. All three parameter slots exist whatever this holds, and nothing here
	/// clears the unused ones.
	/// </summary>
	public int ParametersCount => ParametersCountProperty.GetValue();

	public StringProperty Param1NameProperty => privateParam1NameProperty;

	public string Param1Name => Param1NameProperty.GetValue();

	public StringProperty Param1BaseAffectProperty => privateParam1BaseAffectProperty;

	public string Param1BaseAffect => Param1BaseAffectProperty.GetValue();

	public StringProperty Param1AffectProperty => privateParam1AffectProperty;

	public string Param1Affect => Param1AffectProperty.GetValue();

	public FloatProperty Param1ValueWhiteProperty => privateParam1ValueWhiteProperty;

	public float Param1ValueWhite => Param1ValueWhiteProperty.GetValue();

	public FloatProperty Param1ValueColoredProperty => privateParam1ValueColoredProperty;

	public float Param1ValueColored => Param1ValueColoredProperty.GetValue();

	public BoolProperty Param1PositiveProperty => privateParam1PositiveProperty;

	public bool Param1Positive => Param1PositiveProperty.GetValue();

	public BoolProperty Param1SignProperty => privateParam1SignProperty;

	public bool Param1Sign => Param1SignProperty.GetValue();

	public StringProperty Param2NameProperty => privateParam2NameProperty;

	public string Param2Name => Param2NameProperty.GetValue();

	public StringProperty Param2BaseAffectProperty => privateParam2BaseAffectProperty;

	public string Param2BaseAffect => Param2BaseAffectProperty.GetValue();

	public StringProperty Param2AffectProperty => privateParam2AffectProperty;

	public string Param2Affect => Param2AffectProperty.GetValue();

	public FloatProperty Param2ValueWhiteProperty => privateParam2ValueWhiteProperty;

	public float Param2ValueWhite => Param2ValueWhiteProperty.GetValue();

	public FloatProperty Param2ValueColoredProperty => privateParam2ValueColoredProperty;

	public float Param2ValueColored => Param2ValueColoredProperty.GetValue();

	public BoolProperty Param2PositiveProperty => privateParam2PositiveProperty;

	public bool Param2Positive => Param2PositiveProperty.GetValue();

	public BoolProperty Param2SignProperty => privateParam2SignProperty;

	public bool Param2Sign => Param2SignProperty.GetValue();

	public StringProperty Param3NameProperty => privateParam3NameProperty;

	public string Param3Name => Param3NameProperty.GetValue();

	public StringProperty Param3BaseAffectProperty => privateParam3BaseAffectProperty;

	public string Param3BaseAffect => Param3BaseAffectProperty.GetValue();

	public StringProperty Param3AffectProperty => privateParam3AffectProperty;

	public string Param3Affect => Param3AffectProperty.GetValue();

	/// <summary>
	/// Short affect accessors for the three slots, read-only like the other parameter fields.
	/// </summary>
	public StringProperty Param1AffectShortProperty => privateParam1AffectShortProperty;

	public string Param1AffectShort => Param1AffectShortProperty.GetValue();

	public StringProperty Param2AffectShortProperty => privateParam2AffectShortProperty;

	public string Param2AffectShort => Param2AffectShortProperty.GetValue();

	public StringProperty Param3AffectShortProperty => privateParam3AffectShortProperty;

	public string Param3AffectShort => Param3AffectShortProperty.GetValue();

	public FloatProperty Param3ValueWhiteProperty => privateParam3ValueWhiteProperty;

	public float Param3ValueWhite => Param3ValueWhiteProperty.GetValue();

	public FloatProperty Param3ValueColoredProperty => privateParam3ValueColoredProperty;

	public float Param3ValueColored => Param3ValueColoredProperty.GetValue();

	public BoolProperty Param3PositiveProperty => privateParam3PositiveProperty;

	public bool Param3Positive => Param3PositiveProperty.GetValue();

	public BoolProperty Param3SignProperty => privateParam3SignProperty;

	public bool Param3Sign => Param3SignProperty.GetValue();

	/// <summary>
	/// Read-only view of the consumable requirement. The flag does not clear the icon or count
	/// string when it is false.
	/// </summary>
	public BoolProperty NeedConsumableProperty => privateNeedConsumableProperty;

	public bool NeedConsumable => NeedConsumableProperty.GetValue();

	public StringProperty NeedConsumableIconProperty => privateNeedConsumableIconProperty;

	public string NeedConsumableIcon => NeedConsumableIconProperty.GetValue();

	public StringProperty NeedConsumableCountStringProperty => privateNeedConsumableCountStringProperty;

	public string NeedConsumableCountString => NeedConsumableCountStringProperty.GetValue();

	public StringProperty NodeNameProperty => privateNodeNameProperty;

	public string NodeName => NodeNameProperty.GetValue();

	public StringProperty CarNameProperty => privateCarNameProperty;

	public string CarName => CarNameProperty.GetValue();

	public StringProperty ImproverActionNameProperty => privateImproverActionNameProperty;

	public string ImproverActionName => ImproverActionNameProperty.GetValue();

	/// <summary>
	/// Price as a string, kept apart from the numeric PriceFunds and RecallPrice.
	/// </summary>
	public StringProperty MarketItemPriceProperty => privateMarketItemPriceProperty;

	public string MarketItemPrice => MarketItemPriceProperty.GetValue();

	public Property<string> ListContentsProperty => _privateListContentsProperty;

	/// <summary>
	/// Read-write accessor over the readonly field above.
	/// </summary>
	public string ListContents
	{
		get
		{
			return ListContentsProperty.GetValue();
		}
		set
		{
			ListContentsProperty.SetValue(value);
		}
	}

	public StringProperty SellerNameProperty => privateSellerNameProperty;

	public string SellerName => SellerNameProperty.GetValue();

	public Property<bool> EnableBuyButtonProperty => privateEnableBuyButtonProperty;

	/// <summary>
	/// Read-write. It stays true from its initial value until something sets it false.
	/// </summary>
	public bool EnableBuyButton
	{
		get
		{
			return EnableBuyButtonProperty.GetValue();
		}
		set
		{
			EnableBuyButtonProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Read-only accessors for the eight consumable slots, in slot order.
	/// </summary>
	public StringProperty Consumable1Property => privateConsumable1Property;

	public string Consumable1 => Consumable1Property.GetValue();

	public StringProperty Consumable2Property => privateConsumable2Property;

	public string Consumable2 => Consumable2Property.GetValue();

	public StringProperty Consumable3Property => privateConsumable3Property;

	public string Consumable3 => Consumable3Property.GetValue();

	public StringProperty Consumable4Property => privateConsumable4Property;

	public string Consumable4 => Consumable4Property.GetValue();

	public StringProperty Consumable5Property => privateConsumable5Property;

	public string Consumable5 => Consumable5Property.GetValue();

	public StringProperty Consumable6Property => privateConsumable6Property;

	public string Consumable6 => Consumable6Property.GetValue();

	public StringProperty Consumable7Property => privateConsumable7Property;

	public string Consumable7 => Consumable7Property.GetValue();

	public StringProperty Consumable8Property => privateConsumable8Property;

	public string Consumable8 => Consumable8Property.GetValue();

	public Property<bool> AvailableForAuctionProperty => privateAvailableForAuctionProperty;

	/// <summary>
	/// Auction, install and lock state are three independent read-write flags. Setting one does not
	/// change the others.
	/// </summary>
	public bool AvailableForAuction
	{
		get
		{
			return AvailableForAuctionProperty.GetValue();
		}
		set
		{
			AvailableForAuctionProperty.SetValue(value);
		}
	}

	public Property<bool> AvailableForInstallProperty => privateAvailableForInstallProperty;

	public bool AvailableForInstall
	{
		get
		{
			return AvailableForInstallProperty.GetValue();
		}
		set
		{
			AvailableForInstallProperty.SetValue(value);
		}
	}

	public Property<bool> LockedProperty => privateLockedProperty;

	public bool Locked
	{
		get
		{
			return LockedProperty.GetValue();
		}
		set
		{
			LockedProperty.SetValue(value);
		}
	}

	public IntProperty RecallPriceProperty => privateRecallPriceProperty;

	/// <summary>
	/// Read-only recall price, stored apart from the sell and funds prices.
	/// </summary>
	public int RecallPrice => RecallPriceProperty.GetValue();

	public Property<Texture2D> BrandTextureProperty => privateBrandTextureProperty;

	/// <summary>
	/// Holds a texture reference only. This class neither loads nor releases the texture.
	/// </summary>
	public Texture2D BrandTexture => BrandTextureProperty.GetValue();

	public Property<bool> IsProfileLockedProperty => privateIsProfileLockedProperty;

	/// <summary>
	/// Read-write over a flag that starts true.
	/// </summary>
	public bool IsProfileLocked
	{
		get
		{
			return IsProfileLockedProperty.GetValue();
		}
		set
		{
			IsProfileLockedProperty.SetValue(value);
		}
	}

	public Property<bool> IsBlueprintImproverProperty => privateIsBlueprintImproverProperty;

	/// <summary>
	/// Read-write improver flag, separate from ImproverCategory, which starts at -1.
	/// </summary>
	public bool IsBlueprintImprover
	{
		get
		{
			return IsBlueprintImproverProperty.GetValue();
		}
		set
		{
			IsBlueprintImproverProperty.SetValue(value);
		}
	}

	public Property<string> UseImproverBtnLabelProperty => privateUseImproverBtnLabelProperty;

	/// <summary>
	/// The button label and the two improver icon names are read-only here and are set through
	/// their Property objects.
	/// </summary>
	public string UseImproverBtnLabel => UseImproverBtnLabelProperty.GetValue();

	public Property<string> UseImproverIconProperty => privateUseImproverIconProperty;

	public string UseImproverIcon => UseImproverIconProperty.GetValue();

	public Property<string> BlueprintImproverIconProperty => privateBlueprintImproverIconProperty;

	public string BlueprintImproverIcon => BlueprintImproverIconProperty.GetValue();

	public StringProperty LockActionProperty => privateLockActionProperty;

	/// <summary>
	/// Read-write string, unlike most string values in this class, which only have getters.
	/// </summary>
	public string LockAction
	{
		get
		{
			return LockActionProperty.GetValue();
		}
		set
		{
			LockActionProperty.SetValue(value);
		}
	}

	public Property<bool> IsRedrawCardProperty => privateIsRedrawCardProperty;

	/// <summary>
	/// Read-write card flags. Each setter writes only its own property.
	/// </summary>
	public bool IsRedrawCard
	{
		get
		{
			return IsRedrawCardProperty.GetValue();
		}
		set
		{
			IsRedrawCardProperty.SetValue(value);
		}
	}

	public Property<bool> IsUpgradeCardProperty => privateIsUpgradeCardProperty;

	public bool IsUpgradeCard
	{
		get
		{
			return IsUpgradeCardProperty.GetValue();
		}
		set
		{
			IsUpgradeCardProperty.SetValue(value);
		}
	}

	public Property<int> UpgradeFromStarsProperty => privateUpgradeFromStarsProperty;

	/// <summary>
	/// Read-write star counts, both starting at 1 and not checked against each other.
	/// </summary>
	public int UpgradeFromStars
	{
		get
		{
			return UpgradeFromStarsProperty.GetValue();
		}
		set
		{
			UpgradeFromStarsProperty.SetValue(value);
		}
	}

	public Property<int> UpgradeToStarsProperty => privateUpgradeToStarsProperty;

	public int UpgradeToStars
	{
		get
		{
			return UpgradeToStarsProperty.GetValue();
		}
		set
		{
			UpgradeToStarsProperty.SetValue(value);
		}
	}

	public Property<string> NoBlueprintsToImproveProperty => privateNoBlueprintsToImproveProperty;

	/// <summary>
	/// Read-write text that starts empty. This class writes it only when a caller assigns it.
	/// </summary>
	public string NoBlueprintsToImprove
	{
		get
		{
			return NoBlueprintsToImproveProperty.GetValue();
		}
		set
		{
			NoBlueprintsToImproveProperty.SetValue(value);
		}
	}

	public Property<int> SellPriceProperty => privateSellPriceProperty;

	/// <summary>
	/// Read-write price. Whether it is displayed depends only on ShowSellPrice below.
	/// </summary>
	public int SellPrice
	{
		get
		{
			return SellPriceProperty.GetValue();
		}
		set
		{
			SellPriceProperty.SetValue(value);
		}
	}

	public Property<bool> ShowSellPriceProperty => privateShowSellPriceProperty;

	/// <summary>
	/// Read-write visibility flag for the sell price. It starts false, so a price stays hidden
	/// until this is set.
	/// </summary>
	public bool ShowSellPrice
	{
		get
		{
			return ShowSellPriceProperty.GetValue();
		}
		set
		{
			ShowSellPriceProperty.SetValue(value);
		}
	}
}
