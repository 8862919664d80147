/*
 * Holds the state behind a market list screen: a collection of item rows and a large set of
 * bindable values for a detail panel. SetMarketItemList fills the collection, wrapping each
 * MarketItem with the player's current stock car and a shared callback. SetCurrent then walks that
 * same collection to flag one row as selected. The two methods share only the collection, so
 * SetCurrent acts on whatever the last SetMarketItemList call left there. Most of the other values
 * expose their Property object for binding and a getter only; a minority also have setters that
 * write through SetValue.
 */
using System;
using System.Collections.Generic;
using EZData;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;


/// <summary>
/// Data context for the market list screen; it holds the item collection plus bindable fields for
/// the detail panel of the item in focus.
/// </summary>
public class NDataMarketListContext : Context
{
	/// <summary>
	/// Rebuilds the list from scratch for the player's current car. The previouslySelectedIndex
	/// argument is accepted but never read here, so callers must restore selection themselves
	/// through SetCurrent.
	/// </summary>
	public void SetMarketItemList( List<MarketItem> marketItems, Action<NDataMarketItem> callback, int previouslySelectedIndex = 0 )
	{
		// Resolves settings on every call, so the car used for stats is whatever is current at
		// that moment, not when the context was created.
		var settings = DependencyInjector.Resolve<Settings>( );
		// Reading the car happens before the list is touched. If any link in this chain throws,
		// the method stops here and the rows from the previous call stay on screen unchanged.
		var currentCar = settings.Profile.PlayerCars.CurrentCar.StockCar;

		// Clearing first keeps the list from piling up duplicates when the same screen is
		// refilled; an empty input leaves an empty list.
		MarketItemList.Clear( );
		// A null marketItems throws at this foreach, after Clear has already run. The list is then
		// left empty rather than holding the old rows.
		foreach( var item in marketItems )
		{
			// Each entry gets the same callback and the same stock car, so stat comparisons in
			// every row are against one car.
			MarketItemList.Add( new NDataMarketItem( item, currentCar, callback ) );
		}
	}

	/// <summary>
	/// Marks only the entry equal to marketItem as selected, and only when its slot type is
	/// UsedSlot; every other entry is cleared. Passing an item of another slot type therefore
	/// deselects everything.
	/// </summary>
	public void SetCurrent( NDataMarketItem marketItem )
	{
		// Every entry is visited, even after a match is found. This lets the loop clear stale
		// Selected flags left on rows from an earlier call.
		for( var i = 0; i < MarketItemList.ItemsCount; ++i ) {
			// GetItem is indexed by position, so i stays within 0 to ItemsCount minus one. An
			// empty collection skips the body entirely and no exception can occur.
			var item = MarketItemList.GetItem( i );
			// A null marketItem throws here on the SlotType read, but only after item.Equals has
			// returned false for the first entry, so a non-empty list is needed to reach it.
			item.Selected = item.Equals( marketItem ) && marketItem.SlotType == ItemSlotType.UsedSlot;
			// If two entries compare equal to marketItem, both get Selected set and SelectItem is
			// called once for each. The call for the higher index comes last.
			if ( item.Selected ) {
				// Selection in the collection is moved only for a match; with no match the
				// collection's previous selected index is left as it was.
				MarketItemList.SelectItem( i );
			}
		}
	}

	#region market item list

	/// <summary>
	/// Created with false passed to the collection constructor; the list is replaced wholesale by
	/// SetMarketItemList rather than swapped for a new instance.
	/// </summary>
	protected readonly Collection<NDataMarketItem> privateMarketItemListProperty = new Collection<NDataMarketItem>( false );
	/// <summary>
	/// Always returns the same readonly instance. A binding that captured it earlier still sees the
	/// rows after SetMarketItemList clears and refills it.
	/// </summary>
	public Collection<NDataMarketItem> MarketItemList
	{
		get
		{
			// No setter exists, so nothing outside can swap the collection; only its contents
			// change.
			return privateMarketItemListProperty;
		}
	}
	#endregion

	#region show selected

	protected readonly BoolProperty privateShowSelectedProperty = new BoolProperty( );

	/// <summary>
	/// Exposes the BoolProperty itself so a view can bind to it directly. ShowSelected below is a
	/// plain value wrapper over that same object.
	/// </summary>
	public BoolProperty ShowSelectedProperty
	{
		get { return privateShowSelectedProperty; }
	}

	/// <summary>
	/// ShowSelected is one of the few boolean values in this class that can be written through a
	/// plain property setter.
	/// </summary>
	public bool ShowSelected
	{
		get
		{
			return ShowSelectedProperty.GetValue( );
		}

		set
		{
			// The second argument to SetValue is true here and in every other setter of this
			// class, so each write goes through the same update path for bound widgets.
			ShowSelectedProperty.SetValue( value, true );
		}
	}
	#endregion

	#region plusPoints
	/// <summary>
	/// Starts at -1 rather than 0, so bindings can tell "not yet set" apart from a real zero count.
	/// </summary>
	protected readonly Property<int> privatePlusPointsProperty = new Property<int>( -1 );

	/// <summary>
	/// Exposing the Property object lets a binding observe changes, while PlusPoints below reads
	/// and writes the current value.
	/// </summary>
	public Property<int> PlusPointsProperty
	{
		get
		{
			return privatePlusPointsProperty;
		}
	}

	/// <summary>
	/// After a write of 0, the getter returns 0 rather than the -1 start value. This is how a real
	/// zero count differs from a value that was never assigned.
	/// </summary>
	public int PlusPoints
	{
		get
		{
			return PlusPointsProperty.GetValue( );
		}

		set
		{
			PlusPointsProperty.SetValue( value, true );
		}
	}
	#endregion

	#region improverStarsCount
	/// <summary>
	/// Unlike PlusPoints and ImproverCategory, this count has no negative start value. A reader
	/// cannot tell an unset count from a genuine zero.
	/// </summary>
	protected readonly Property<int> privateImproverStarsCountProperty = new Property<int>( 0 );

	public Property<int> ImproverStarsCountProperty
	{
		get
		{
			return privateImproverStarsCountProperty;
		}
	}

	/// <summary>
	/// Writable from outside, so code holding this context can change the shown star count
	/// directly.
	/// </summary>
	public int ImproverStarsCount
	{
		get
		{
			return ImproverStarsCountProperty.GetValue( );
		}

		set
		{
			ImproverStarsCountProperty.SetValue( value, true );
		}
	}
	#endregion

	#region blueprintIcon

	/// <summary>
	/// The getter-only values from here on have no setter in this class; they change only through
	/// their Property objects.
	/// </summary>
	protected readonly Property<String> privateBlueprintIconProperty = new Property<String>( );

	/// <summary>
	/// The icon string is stored as given; turning it into a sprite or texture is left to whatever
	/// binds to it.
	/// </summary>
	public Property<String> BlueprintIconProperty
	{
		get { return privateBlueprintIconProperty; }
	}

	public String BlueprintIcon
	{
		get
		{
			return BlueprintIconProperty.GetValue( );
		}
	}
	#endregion

	#region isAntrieb

	/// <summary>
	/// Antrieb, Dec, Gt, Sca, Tokyo, Ep and Carbon are seven flags that share one shape: a
	/// BoolProperty plus a read-only getter. None of the seven is written anywhere in this class.
	/// </summary>
	protected readonly BoolProperty privateAntriebProperty = new BoolProperty( );

	public BoolProperty AntriebProperty
	{
		get { return privateAntriebProperty; }
	}

	/// <summary>
	/// Reading Antrieb only returns the flag's current value; the read changes nothing.
	/// </summary>
	public bool Antrieb
	{
		get
		{
			return AntriebProperty.GetValue( );
		}
	}
	#endregion

	#region isDec
	/// <summary>
	/// Same pattern as Antrieb. A subclass can write Dec through the protected field, and other
	/// code can write it through DecProperty.
	/// </summary>
	protected readonly BoolProperty privateDecProperty = new BoolProperty( );

	public BoolProperty DecProperty
	{
		get { return privateDecProperty; }
	}

	public bool Dec
	{
		get
		{
			return DecProperty.GetValue( );
		}
	}
	#endregion

	#region isGt
	/// <summary>
	/// Gt follows the same read-only wrapper pattern as the flags above it.
	/// </summary>
	protected readonly BoolProperty privateGtProperty = new BoolProperty( );

	public BoolProperty GtProperty
	{
		get { return privateGtProperty; }
	}

	public bool Gt
	{
		get
		{
			return GtProperty.GetValue( );
		}
	}
	#endregion

	#region isSca
	/// <summary>
	/// Sca follows the same read-only wrapper pattern as the flags above it.
	/// </summary>
	protected readonly BoolProperty privateScaProperty = new BoolProperty( );

	public BoolProperty ScaProperty
	{
		get { return privateScaProperty; }
	}

	public bool Sca
	{
		get
		{
			return ScaProperty.GetValue( );
		}
	}
	#endregion

	#region isTokyo
	/// <summary>
	/// Tokyo follows the same read-only wrapper pattern as the flags above it.
	/// </summary>
	protected readonly BoolProperty privateTokyoProperty = new BoolProperty( );

	public BoolProperty TokyoProperty
	{
		get { return privateTokyoProperty; }
	}

	public bool Tokyo
	{
		get
		{
			return TokyoProperty.GetValue( );
		}
	}
	#endregion

	#region isEp
	/// <summary>
	/// Ep follows the same read-only wrapper pattern as the flags above it.
	/// </summary>
	protected readonly BoolProperty privateEpProperty = new BoolProperty( );

	public BoolProperty EpProperty
	{
		get { return privateEpProperty; }
	}

	public bool Ep
	{
		get
		{
			return EpProperty.GetValue( );
		}
	}
	#endregion

	#region isCarbon
	/// <summary>
	/// This backing field is private rather than protected. A subclass can only reach it through
	/// CarbonProperty, unlike the other flags in this group.
	/// </summary>
	private readonly BoolProperty privateCarbonProperty = new BoolProperty( );

	public BoolProperty CarbonProperty
	{
		get
		{
			return privateCarbonProperty;
		}
	}

	public bool Carbon
	{
		get
		{
			return CarbonProperty.GetValue( );
		}
	}
	#endregion

	#region blueprintType

	/// <summary>
	/// BlueprintType and BlueprintCategory are plain integers here. What each number means is
	/// decided by the code that sets them.
	/// </summary>
	protected readonly IntProperty privateBlueprintTypeProperty = new IntProperty( );

	public IntProperty BlueprintTypeProperty
	{
		get
		{
			return privateBlueprintTypeProperty;
		}
	}

	public int BlueprintType
	{
		get
		{
			return BlueprintTypeProperty.GetValue( );
		}
	}
	#endregion

	#region blueprintCategory
	/// <summary>
	/// Same pattern as BlueprintType: the IntProperty is exposed for writing and the int getter is
	/// read-only.
	/// </summary>
	protected readonly IntProperty privateBlueprintCategoryProperty = new IntProperty( );

	public IntProperty BlueprintCategoryProperty
	{
		get
		{
			return privateBlueprintCategoryProperty;
		}
	}

	public int BlueprintCategory
	{
		get
		{
			return BlueprintCategoryProperty.GetValue( );
		}
	}
	#endregion

	#region improverCategory
	/// <summary>
	/// Defaults to -1, the same unset marker used by PlusPoints, so zero remains a valid category.
	/// </summary>
	protected readonly Property<int> privateImproverCategoryProperty = new Property<int>( -1 );

	/// <summary>
	/// Writes go through ImproverCategory below or straight through this Property. Both paths
	/// update the same stored value.
	/// </summary>
	public Property<int> ImproverCategoryProperty
	{
		get
		{
			return privateImproverCategoryProperty;
		}
	}

	/// <summary>
	/// Nothing in the setter checks the range, so any int is stored. That includes -1, which is
	/// also the start value.
	/// </summary>
	public int ImproverCategory
	{
		get
		{
			return ImproverCategoryProperty.GetValue( );
		}

		set
		{
			ImproverCategoryProperty.SetValue( value, true );
		}
	}
	#endregion

	#region gridPattern
	/// <summary>
	/// Starts as an empty string instead of null so bound labels never receive null before the
	/// first assignment.
	/// </summary>
	protected readonly Property<String> privateGridPatternProperty = new Property<String>( String.Empty );

	public Property<String> GridPatternProperty
	{
		get
		{
			return privateGridPatternProperty;
		}
	}

	/// <summary>
	/// The setter takes any value, null included. The empty-string start therefore only holds until
	/// the first write.
	/// </summary>
	public String GridPattern
	{
		get
		{
			return GridPatternProperty.GetValue( );
		}

		set
		{
			GridPatternProperty.SetValue( value, true );
		}
	}
	#endregion

	#region priceFunds
	/// <summary>
	/// The price is kept twice on this context: here as an integer, and as text in MarketItemPrice.
	/// Nothing here keeps the two in step.
	/// </summary>
	protected readonly IntProperty privatePriceFundsProperty = new IntProperty( );

	public IntProperty PriceFundsProperty
	{
		get
		{
			return privatePriceFundsProperty;
		}
	}

	public int PriceFunds
	{
		get
		{
			return PriceFundsProperty.GetValue( );
		}
	}
	#endregion

	#region parametersCount
	/// <summary>
	/// ParametersCount sits apart from the three fixed parameter slots below; the slots themselves
	/// do not limit how it is set.
	/// </summary>
	protected readonly IntProperty privateParametersCountProperty = new IntProperty( );
	/// <summary>
	/// ParametersCount is an integer that is stored as given. Nothing here compares it to the three
	/// parameter slots.
	/// </summary>
	public IntProperty ParametersCountProperty
	{
		get
		{
			return privateParametersCountProperty;
		}
	}
	public int ParametersCount
	{
		get
		{
			return ParametersCountProperty.GetValue( );
		}
	}
	#endregion

	#region param1Name

	/// <summary>
	/// Each of the three parameter slots is held as parallel properties, numbered 1 to 3 and
	/// otherwise named alike. A typo in the digit of a binding therefore points at another slot
	/// without any error.
	/// </summary>
	protected readonly StringProperty privateParam1NameProperty = new StringProperty( );

	public StringProperty Param1NameProperty
	{
		get { return privateParam1NameProperty; }
	}

	public String Param1Name
	{
		get
		{
			return Param1NameProperty.GetValue( );
		}
	}
	#endregion

	#region param1BaseAffect
	/// <summary>
	/// BaseAffect and Affect are separate strings, so a slot can show two texts side by side.
	/// </summary>
	protected readonly StringProperty privateParam1BaseAffectProperty = new StringProperty( );

	public StringProperty Param1BaseAffectProperty
	{
		get { return privateParam1BaseAffectProperty; }
	}

	public String Param1BaseAffect
	{
		get
		{
			return Param1BaseAffectProperty.GetValue( );
		}
	}
	#endregion

	#region param1Affect
	/// <summary>
	/// The long Affect text for slot one; its short form lives further down, in Param1AffectShort.
	/// </summary>
	protected readonly StringProperty privateParam1AffectProperty = new StringProperty( );

	public StringProperty Param1AffectProperty
	{
		get { return privateParam1AffectProperty; }
	}

	public String Param1Affect
	{
		get
		{
			return Param1AffectProperty.GetValue( );
		}
	}
	#endregion

	#region param1ValueWhite

	/// <summary>
	/// Each parameter slot carries two floats, a white and a coloured value, plus separate flags
	/// for positive and for showing a sign.
	/// </summary>
	protected readonly FloatProperty privateParam1ValueWhiteProperty = new FloatProperty( );

	/// <summary>
	/// Both float values are exposed as read-only getters; changes must go through the
	/// FloatProperty objects.
	/// </summary>
	public FloatProperty Param1ValueWhiteProperty
	{
		get { return privateParam1ValueWhiteProperty; }
	}

	public float Param1ValueWhite
	{
		get
		{
			return Param1ValueWhiteProperty.GetValue( );
		}
	}
	#endregion

	#region param1ValueColored

	/// <summary>
	/// Kept separate from the white value, so the two numbers can differ for the same slot.
	/// </summary>
	protected readonly FloatProperty privateParam1ValueColoredProperty = new FloatProperty( );

	public FloatProperty Param1ValueColoredProperty
	{
		get { return privateParam1ValueColoredProperty; }
	}

	public float Param1ValueColored
	{
		get
		{
			return Param1ValueColoredProperty.GetValue( );
		}
	}
	#endregion

	#region isParam1Positive
	/// <summary>
	/// Positive and Sign are independent flags. Setting one does not change the other, so both must
	/// be written to keep a slot consistent.
	/// </summary>
	protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty( );

	public BoolProperty Param1PositiveProperty
	{
		get { return privateParam1PositiveProperty; }
	}

	public bool Param1Positive
	{
		get
		{
			return Param1PositiveProperty.GetValue( );
		}
	}
	#endregion

	#region isParam1Sign
	/// <summary>
	/// The Sign flag for slot one; nothing in this class derives it from the float values.
	/// </summary>
	protected readonly BoolProperty privateParam1SignProperty = new BoolProperty( );

	public BoolProperty Param1SignProperty
	{
		get { return privateParam1SignProperty; }
	}

	public bool Param1Sign
	{
		get
		{
			return Param1SignProperty.GetValue( );
		}
	}
	#endregion

	#region param2Name
	/// <summary>
	/// Slot two mirrors slot one field for field.
	/// </summary>
	protected readonly StringProperty privateParam2NameProperty = new StringProperty( );

	public StringProperty Param2NameProperty
	{
		get { return privateParam2NameProperty; }
	}

	public String Param2Name
	{
		get
		{
			return Param2NameProperty.GetValue( );
		}
	}
	#endregion

	#region param2BaseAffect
	/// <summary>
	/// The base affect text for slot two, held apart from the Affect text below.
	/// </summary>
	protected readonly StringProperty privateParam2BaseAffectProperty = new StringProperty( );

	public StringProperty Param2BaseAffectProperty
	{
		get { return privateParam2BaseAffectProperty; }
	}

	public String Param2BaseAffect
	{
		get
		{
			return Param2BaseAffectProperty.GetValue( );
		}
	}
	#endregion

	#region param2Affect
	/// <summary>
	/// The long Affect text for slot two; its short form is Param2AffectShort.
	/// </summary>
	protected readonly StringProperty privateParam2AffectProperty = new StringProperty( );

	public StringProperty Param2AffectProperty
	{
		get { return privateParam2AffectProperty; }
	}

	public String Param2Affect
	{
		get
		{
			return Param2AffectProperty.GetValue( );
		}
	}
	#endregion

	#region param2ValueWhite

	/// <summary>
	/// Slot two's pair of floats, stored exactly as written.
	/// </summary>
	protected readonly FloatProperty privateParam2ValueWhiteProperty = new FloatProperty( );

	public FloatProperty Param2ValueWhiteProperty
	{
		get { return privateParam2ValueWhiteProperty; }
	}

	public float Param2ValueWhite
	{
		get
		{
			return Param2ValueWhiteProperty.GetValue( );
		}
	}
	#endregion

	#region param2ValueColored

	/// <summary>
	/// The coloured value for slot two, independent of the white value above.
	/// </summary>
	protected readonly FloatProperty privateParam2ValueColoredProperty = new FloatProperty( );

	public FloatProperty Param2ValueColoredProperty
	{
		get { return privateParam2ValueColoredProperty; }
	}

	public float Param2ValueColored
	{
		get
		{
			return Param2ValueColoredProperty.GetValue( );
		}
	}
	#endregion

	#region isParam2Positive
	/// <summary>
	/// The Positive flag for slot two, independent of the Sign flag.
	/// </summary>
	protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty( );

	public BoolProperty Param2PositiveProperty
	{
		get { return privateParam2PositiveProperty; }
	}

	public bool Param2Positive
	{
		get
		{
			return Param2PositiveProperty.GetValue( );
		}
	}
	#endregion

	#region isParam2Sign
	/// <summary>
	/// The Sign flag for slot two, written separately from the other slot fields.
	/// </summary>
	protected readonly BoolProperty privateParam2SignProperty = new BoolProperty( );

	public BoolProperty Param2SignProperty
	{
		get { return privateParam2SignProperty; }
	}

	public bool Param2Sign
	{
		get
		{
			return Param2SignProperty.GetValue( );
		}
	}
	#endregion

	#region param3Name
	/// <summary>
	/// Slot three mirrors slot one field for field.
	/// </summary>
	protected readonly StringProperty privateParam3NameProperty = new StringProperty( );

	public StringProperty Param3NameProperty
	{
		get { return privateParam3NameProperty; }
	}

	public String Param3Name
	{
		get
		{
			return Param3NameProperty.GetValue( );
		}
	}
	#endregion

	#region param3BaseAffect
	/// <summary>
	/// The base affect text for slot three.
	/// </summary>
	protected readonly StringProperty privateParam3BaseAffectProperty = new StringProperty( );

	public StringProperty Param3BaseAffectProperty
	{
		get { return privateParam3BaseAffectProperty; }
	}

	public String Param3BaseAffect
	{
		get
		{
			return Param3BaseAffectProperty.GetValue( );
		}
	}
	#endregion

	#region param3Affect
	/// <summary>
	/// The long Affect text for slot three.
	/// </summary>
	protected readonly StringProperty privateParam3AffectProperty = new StringProperty( );

	public StringProperty Param3AffectProperty
	{
		get { return privateParam3AffectProperty; }
	}

	public String Param3Affect
	{
		get
		{
			return Param3AffectProperty.GetValue( );
		}
	}
	#endregion

	#region param1AffectShort
	/// <summary>
	/// The short affect strings for all three slots are grouped here, after slot three's long
	/// fields, rather than beside each slot.
	/// </summary>
	protected readonly StringProperty privateParam1AffectShortProperty = new StringProperty( );

	/// <summary>
	/// The short form is separate storage, not derived from Param1Affect. The long and short texts
	/// can disagree if only one is written.
	/// </summary>
	public StringProperty Param1AffectShortProperty
	{
		get { return privateParam1AffectShortProperty; }
	}

	public String Param1AffectShort
	{
		get
		{
			return Param1AffectShortProperty.GetValue( );
		}
	}
	#endregion

	#region param2AffectShort
	/// <summary>
	/// The short affect text for slot two, stored on its own.
	/// </summary>
	protected readonly StringProperty privateParam2AffectShortProperty = new StringProperty( );

	public StringProperty Param2AffectShortProperty
	{
		get { return privateParam2AffectShortProperty; }
	}

	public String Param2AffectShort
	{
		get
		{
			return Param2AffectShortProperty.GetValue( );
		}
	}
	#endregion

	#region param3AffectShort
	/// <summary>
	/// The short affect text for slot three, stored on its own.
	/// </summary>
	protected readonly StringProperty privateParam3AffectShortProperty = new StringProperty( );

	public StringProperty Param3AffectShortProperty
	{
		get { return privateParam3AffectShortProperty; }
	}

	public String Param3AffectShort
	{
		get
		{
			return Param3AffectShortProperty.GetValue( );
		}
	}
	#endregion

	#region param3ValueWhite

	/// <summary>
	/// Slot three's white value. Unlike slots one and two, it is declared after the grouped short
	/// strings.
	/// </summary>
	protected readonly FloatProperty privateParam3ValueWhiteProperty = new FloatProperty( );

	public FloatProperty Param3ValueWhiteProperty
	{
		get { return privateParam3ValueWhiteProperty; }
	}

	public float Param3ValueWhite
	{
		get
		{
			return Param3ValueWhiteProperty.GetValue( );
		}
	}
	#endregion

	#region param3ValueColored

	/// <summary>
	/// The coloured value for slot three.
	/// </summary>
	protected readonly FloatProperty privateParam3ValueColoredProperty = new FloatProperty( );

	public FloatProperty Param3ValueColoredProperty
	{
		get { return privateParam3ValueColoredProperty; }
	}

	public float Param3ValueColored
	{
		get
		{
			return Param3ValueColoredProperty.GetValue( );
		}
	}
	#endregion

	#region isParam3Positive
	/// <summary>
	/// The Positive flag for slot three.
	/// </summary>
	protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty( );

	public BoolProperty Param3PositiveProperty
	{
		get { return privateParam3PositiveProperty; }
	}

	public bool Param3Positive
	{
		get
		{
			return Param3PositiveProperty.GetValue( );
		}
	}
	#endregion

	#region isParam3Sign
	/// <summary>
	/// The Sign flag for slot three.
	/// </summary>
	protected readonly BoolProperty privateParam3SignProperty = new BoolProperty( );

	public BoolProperty Param3SignProperty
	{
		get { return privateParam3SignProperty; }
	}

	public bool Param3Sign
	{
		get
		{
			return Param3SignProperty.GetValue( );
		}
	}
	#endregion

	#region needConsumable
	/// <summary>
	/// NeedConsumable, its icon and its count form one group, yet each is set separately. The flag
	/// does not hide or clear the other two.
	/// </summary>
	protected readonly BoolProperty privateNeedConsumableProperty = new BoolProperty( );

	public BoolProperty NeedConsumableProperty
	{
		get
		{
			return privateNeedConsumableProperty;
		}
	}

	public bool NeedConsumable
	{
		get
		{
			return NeedConsumableProperty.GetValue( );
		}
	}
	#endregion

	#region needConsumableIcon
	/// <summary>
	/// The icon for the needed consumable is held as a string.
	/// </summary>
	protected readonly StringProperty privateNeedConsumableIconProperty = new StringProperty( );

	public StringProperty NeedConsumableIconProperty
	{
		get
		{
			return privateNeedConsumableIconProperty;
		}
	}

	public String NeedConsumableIcon
	{
		get
		{
			return NeedConsumableIconProperty.GetValue( );
		}
	}
	#endregion

	#region needConsumableCount
	/// <summary>
	/// The count is held as text rather than a number, so any number formatting has to happen
	/// before it is set.
	/// </summary>
	protected readonly StringProperty privateNeedConsumableCountStringProperty = new StringProperty( );

	public StringProperty NeedConsumableCountStringProperty
	{
		get
		{
			return privateNeedConsumableCountStringProperty;
		}
	}

	public String NeedConsumableCountString
	{
		get
		{
			return NeedConsumableCountStringProperty.GetValue( );
		}
	}
	#endregion

	#region nodeName
	/// <summary>
	/// NodeName, CarName and ImproverActionName are display strings exposed read-only through their
	/// getters.
	/// </summary>
	protected readonly StringProperty privateNodeNameProperty = new StringProperty( );

	public StringProperty NodeNameProperty
	{
		get
		{
			return privateNodeNameProperty;
		}
	}

	public String NodeName
	{
		get
		{
			return NodeNameProperty.GetValue( );
		}
	}
	#endregion

	#region carName
	/// <summary>
	/// CarName is stored apart from the stock car used in SetMarketItemList. Refilling the list
	/// does not update it.
	/// </summary>
	protected readonly StringProperty privateCarNameProperty = new StringProperty( );

	public StringProperty CarNameProperty
	{
		get
		{
			return privateCarNameProperty;
		}
	}

	public String CarName
	{
		get
		{
			return CarNameProperty.GetValue( );
		}
	}
	#endregion

	#region improverActionName
	/// <summary>
	/// The label text for the improver action.
	/// </summary>
	protected readonly StringProperty privateImproverActionNameProperty = new StringProperty( );

	public StringProperty ImproverActionNameProperty
	{
		get
		{
			return privateImproverActionNameProperty;
		}
	}

	public String ImproverActionName
	{
		get
		{
			return ImproverActionNameProperty.GetValue( );
		}
	}
	#endregion

	#region marketItemPrice
	/// <summary>
	/// The price text is kept separately from the integer PriceFunds.
	/// </summary>
	protected readonly StringProperty privateMarketItemPriceProperty = new StringProperty( );

	public StringProperty MarketItemPriceProperty
	{
		get
		{
			return privateMarketItemPriceProperty;
		}
	}

	public String MarketItemPrice
	{
		get
		{
			return MarketItemPriceProperty.GetValue( );
		}
	}
	#endregion

	#region listContents
	/// <summary>
	/// This field is private, like the Carbon one. Subclasses must go through ListContentsProperty
	/// to reach it.
	/// </summary>
	private readonly Property<string> _privateListContentsProperty = new Property<string>( );

	public Property<string> ListContentsProperty { get { return _privateListContentsProperty; } }

	/// <summary>
	/// One of the writable strings; it accepts null, and nothing in the setter checks it.
	/// </summary>
	public string ListContents
	{
		get
		{
			return ListContentsProperty.GetValue( );
		}

		set
		{
			ListContentsProperty.SetValue( value, true );
		}
	}
	#endregion

	#region sellerName
	/// <summary>
	/// The seller name is exposed read-only and is changed only through its StringProperty.
	/// </summary>
	protected readonly StringProperty privateSellerNameProperty = new StringProperty( );

	public StringProperty SellerNameProperty
	{
		get
		{
			return privateSellerNameProperty;
		}
	}

	public String SellerName
	{
		get
		{
			return SellerNameProperty.GetValue( );
		}
	}
	#endregion

	#region enableBuyButton
	/// <summary>
	/// Starts enabled, so the buy button is usable until something turns it off.
	/// </summary>
	protected readonly Property<bool> privateEnableBuyButtonProperty = new Property<bool>( true );

	public Property<bool> EnableBuyButtonProperty
	{
		get
		{
			return privateEnableBuyButtonProperty;
		}
	}

	/// <summary>
	/// The setter stores the value and does nothing else. Disabling the button here does not touch
	/// the list or the selection.
	/// </summary>
	public bool EnableBuyButton
	{
		get
		{
			return EnableBuyButtonProperty.GetValue( );
		}

		set
		{
			EnableBuyButtonProperty.SetValue( value, true );
		}
	}
	#endregion

	#region consumable

	/// <summary>
	/// Eight fixed consumable slots are exposed one by one; adding a ninth means another property
	/// pair here and a matching binding.
	/// </summary>
	protected readonly StringProperty privateConsumable1Property = new StringProperty( );

	/// <summary>
	/// The eight slots are independent: writing Consumable3 leaves all the others as they were.
	/// </summary>
	public StringProperty Consumable1Property
	{
		get { return privateConsumable1Property; }
	}

	public String Consumable1
	{
		get
		{
			return Consumable1Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot two.
	/// </summary>
	protected readonly StringProperty privateConsumable2Property = new StringProperty( );

	public StringProperty Consumable2Property
	{
		get { return privateConsumable2Property; }
	}

	public String Consumable2
	{
		get
		{
			return Consumable2Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot three.
	/// </summary>
	protected readonly StringProperty privateConsumable3Property = new StringProperty( );

	public StringProperty Consumable3Property
	{
		get { return privateConsumable3Property; }
	}

	public String Consumable3
	{
		get
		{
			return Consumable3Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot four.
	/// </summary>
	protected readonly StringProperty privateConsumable4Property = new StringProperty( );

	public StringProperty Consumable4Property
	{
		get { return privateConsumable4Property; }
	}

	public String Consumable4
	{
		get
		{
			return Consumable4Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot five.
	/// </summary>
	protected readonly StringProperty privateConsumable5Property = new StringProperty( );

	public StringProperty Consumable5Property
	{
		get { return privateConsumable5Property; }
	}

	public String Consumable5
	{
		get
		{
			return Consumable5Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot six.
	/// </summary>
	protected readonly StringProperty privateConsumable6Property = new StringProperty( );

	public StringProperty Consumable6Property
	{
		get { return privateConsumable6Property; }
	}

	public String Consumable6
	{
		get
		{
			return Consumable6Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot seven.
	/// </summary>
	protected readonly StringProperty privateConsumable7Property = new StringProperty( );

	public StringProperty Consumable7Property
	{
		get { return privateConsumable7Property; }
	}

	public String Consumable7
	{
		get
		{
			return Consumable7Property.GetValue( );
		}
	}

	/// <summary>
	/// Consumable slot eight.
	/// </summary>
	protected readonly StringProperty privateConsumable8Property = new StringProperty( );

	public StringProperty Consumable8Property
	{
		get { return privateConsumable8Property; }
	}

	public String Consumable8
	{
		get
		{
			return Consumable8Property.GetValue( );
		}
	}
	#endregion

	#region availableForAuction
	/// <summary>
	/// Unlike EnableBuyButton and IsProfileLocked, no start value is passed here, so it begins at
	/// whatever Property&lt;bool&gt; uses by default.
	/// </summary>
	protected readonly Property<bool> privateAvailableForAuctionProperty = new Property<bool>( );

	public Property<bool> AvailableForAuctionProperty
	{
		get
		{
			return privateAvailableForAuctionProperty;
		}
	}

	/// <summary>
	/// The auction flag can be written directly and is independent of AvailableForInstall.
	/// </summary>
	public bool AvailableForAuction
	{
		get
		{
			return AvailableForAuctionProperty.GetValue( );
		}

		set
		{
			AvailableForAuctionProperty.SetValue( value, true );
		}
	}
	#endregion

	#region availableForInstall
	/// <summary>
	/// Same shape as AvailableForAuction; the two flags can both be true at once.
	/// </summary>
	protected readonly Property<bool> privateAvailableForInstallProperty = new Property<bool>( );

	public Property<bool> AvailableForInstallProperty
	{
		get
		{
		  return privateAvailableForInstallProperty;
		}
	}

	public bool AvailableForInstall
	{
		get
		{
		  return AvailableForInstallProperty.GetValue( );
		}

		set
		{
		  AvailableForInstallProperty.SetValue( value, true );
		}
	}
	#endregion

	#region locked
	/// <summary>
	/// Locked is a separate flag from IsProfileLocked. Setting one does not change the other.
	/// </summary>
	protected readonly Property<bool> privateLockedProperty = new Property<bool>( );

	public Property<bool> LockedProperty
	{
		get
		{
			return privateLockedProperty;
		}
	}

	public bool Locked
	{
		get
		{
			return LockedProperty.GetValue( );
		}

		set
		{
			LockedProperty.SetValue( value, true );
		}
	}
	#endregion

	#region recallPrice
	/// <summary>
	/// The recall price is exposed read-only, as an integer.
	/// </summary>
	protected readonly IntProperty privateRecallPriceProperty = new IntProperty( );

	public IntProperty RecallPriceProperty
	{
		get
		{
			return privateRecallPriceProperty;
		}
	}

	public int RecallPrice
	{
		get
		{
			return RecallPriceProperty.GetValue( );
		}
	}
	#endregion

	#region brandTexture
	/// <summary>
	/// Holds only a reference to a Texture2D. Nothing here creates, copies or destroys the texture.
	/// </summary>
	protected readonly Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D>( );

	public Property<Texture2D> BrandTextureProperty
	{
		get
		{
			return privateBrandTextureProperty;
		}
	}

	public Texture2D BrandTexture
	{
		get
		{
			return BrandTextureProperty.GetValue( );
		}
	}
	#endregion

	#region showProfileLocked
	/// <summary>
	/// Starts locked, so the profile counts as locked until it is explicitly cleared.
	/// </summary>
	protected readonly Property<bool> privateIsProfileLockedProperty = new Property<bool>( true );

	public Property<bool> IsProfileLockedProperty
	{
		get { return privateIsProfileLockedProperty; }
	}

	public bool IsProfileLocked
	{
		get
		{
			return IsProfileLockedProperty.GetValue( );
		}

		set
		{
			IsProfileLockedProperty.SetValue( value, true );
		}
	}
	#endregion

	#region isBlueprintImprover
	/// <summary>
	/// IsBlueprintImprover, IsRedrawCard and IsUpgradeCard are separate flags that all start false.
	/// Nothing here stops more than one of them from being true.
	/// </summary>
	protected readonly Property<bool> privateIsBlueprintImproverProperty = new Property<bool>( false );

	public Property<bool> IsBlueprintImproverProperty
	{
		get
		{
			return privateIsBlueprintImproverProperty;
		}
	}

	public bool IsBlueprintImprover
	{
		get
		{
			return IsBlueprintImproverProperty.GetValue( );
		}

		set
		{
			IsBlueprintImproverProperty.SetValue( value, true );
		}
	}
	#endregion

	#region useImproverBtnLabel

	/// <summary>
	/// The button label has no setter on the value wrapper. It is written only through
	/// UseImproverBtnLabelProperty.
	/// </summary>
	protected readonly Property<string> privateUseImproverBtnLabelProperty = new Property<string>( );

	public Property<string> UseImproverBtnLabelProperty
	{
		get { return privateUseImproverBtnLabelProperty; }
	}

	public string UseImproverBtnLabel
	{
		get
		{
			return UseImproverBtnLabelProperty.GetValue( );
		}
	}
	#endregion

	#region useImproverIcon

	/// <summary>
	/// The icon that goes with the improver button.
	/// </summary>
	protected readonly Property<string> privateUseImproverIconProperty = new Property<string>( );

	public Property<string> UseImproverIconProperty
	{
		get { return privateUseImproverIconProperty; }
	}

	public string UseImproverIcon
	{
		get
		{
			return UseImproverIconProperty.GetValue( );
		}
	}
	#endregion

	#region improveBlueprintIcon
	/// <summary>
	/// Held separately from BlueprintIcon above; the two icon strings can differ.
	/// </summary>
	protected readonly Property<string> privateBlueprintImproverIconProperty = new Property<string>( );

	public Property<string> BlueprintImproverIconProperty
	{
		get
		{
			return privateBlueprintImproverIconProperty;
		}
	}

	public string BlueprintImproverIcon
	{
		get
		{
			return BlueprintImproverIconProperty.GetValue( );
		}
	}
	#endregion

	#region lockAction
	protected readonly StringProperty privateLockActionProperty = new StringProperty( );

	public StringProperty LockActionProperty
	{
		get
		{
			return privateLockActionProperty;
		}
	}

	/// <summary>
	/// The setter stores any string as given; nothing here checks its content.
	/// </summary>
	public string LockAction
	{
		get
		{
			return LockActionProperty.GetValue( );
		}

		set
		{
			LockActionProperty.SetValue( value, true );
		}
	}
	#endregion

	#region isRedrawCard
	protected readonly Property<bool> privateIsRedrawCardProperty = new Property<bool>( false );

	public Property<bool> IsRedrawCardProperty
	{
		get
		{
			return privateIsRedrawCardProperty;
		}
	}

	/// <summary>
	/// The redraw card flag can be written directly through this setter.
	/// </summary>
	public bool IsRedrawCard
	{
		get
		{
			return IsRedrawCardProperty.GetValue( );
		}

		set
		{
			IsRedrawCardProperty.SetValue( value, true );
		}
	}
	#endregion

	#region isUpgradeCard
	protected readonly Property<bool> privateIsUpgradeCardProperty = new Property<bool>( false );

	public Property<bool> IsUpgradeCardProperty
	{
		get
		{
			return privateIsUpgradeCardProperty;
		}
	}

	/// <summary>
	/// The upgrade card flag can be written directly through this setter.
	/// </summary>
	public bool IsUpgradeCard
	{
		get
		{
			return IsUpgradeCardProperty.GetValue( );
		}

		set
		{
			IsUpgradeCardProperty.SetValue( value, true );
		}
	}
	#endregion

	#region upgradeFromStars
	/// <summary>
	/// Both star counts start at 1 rather than 0, so an upgrade card shown before setup reads as
	/// one star to one star.
	/// </summary>
	protected readonly Property<int> privateUpgradeFromStarsProperty = new Property<int>( 1 );

	public Property<int> UpgradeFromStarsProperty
	{
		get
		{
			return privateUpgradeFromStarsProperty;
		}
	}

	/// <summary>
	/// Nothing here orders the two counts. For example, setting UpgradeFromStars to 3 and
	/// UpgradeToStars to 2 is stored as given.
	/// </summary>
	public int UpgradeFromStars
	{
		get
		{
			return UpgradeFromStarsProperty.GetValue( );
		}

		set
		{
			UpgradeFromStarsProperty.SetValue( value, true );
		}
	}
	#endregion

	#region upgradeToStars
	protected readonly Property<int> privateUpgradeToStarsProperty = new Property<int>( 1 );

	public Property<int> UpgradeToStarsProperty
	{
		get
		{
			return privateUpgradeToStarsProperty;
		}
	}

	/// <summary>
	/// Written independently of UpgradeFromStars, so both need setting for a consistent display.
	/// </summary>
	public int UpgradeToStars
	{
		get
		{
			return UpgradeToStarsProperty.GetValue( );
		}

		set
		{
			UpgradeToStarsProperty.SetValue( value, true );
		}
	}
	#endregion

	#region noBlueprintsToImprove
	/// <summary>
	/// Defaults to an empty string so the binding has text to show even before a message is
	/// assigned.
	/// </summary>
	protected readonly Property<String> privateNoBlueprintsToImproveProperty = new Property<String>( String.Empty );

	public Property<String> NoBlueprintsToImproveProperty
	{
		get
		{
			return privateNoBlueprintsToImproveProperty;
		}
	}

	/// <summary>
	/// The setter accepts null, which would replace the empty-string start value.
	/// </summary>
	public String NoBlueprintsToImprove
	{
		get
		{
			return NoBlueprintsToImproveProperty.GetValue( );
		}

		set
		{
			NoBlueprintsToImproveProperty.SetValue( value, true );
		}
	}
	#endregion
}
