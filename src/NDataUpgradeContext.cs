/*
 * Backs one upgrade entry for a car, category and unit slot in one of three modes: the stock part
 * (SetDefault), an upgrade the car owns (SetUpgrade) or a blueprint from inventory (SetBlueprint).
 * Each Set method clears the other two mode fields and writes the New, Installed, Inventory and
 * Removed flags and UpgradeType. It then calls FillParametersRaw, which reads the installed flag,
 * so the flags must be written first. FillParametersRaw copies up to three shown parameter changes
 * into bindable slots and records whether power or torque is touched, and the chart methods use
 * that flag to pick a torque curve.
 */
using UnityEngine;
using System.Collections.Generic;
using EZData;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EVTELIX.Network.Thrift.Model;
using EVTELIX;
using Parameter = EVTELIX.Upgrade.Parameter;


public class NDataUpgradeContext : Context {

	/// <summary>
	/// Marked for injection; the constructor runs DependencyInjector.InjectObject on this object
	/// first, and settings.Profile is read in SetBlueprint and SelectThisUpgrade.
	/// </summary>
	[Inject]
	private Settings settings;

	/// <summary>
	/// Fixed slot identity for the entry; every lookup of active upgrades, prices and affections in
	/// this class uses these three values.
	/// </summary>
	public readonly PlayerCar PlayerCar;
	public readonly UpgradeCategory Category;
	public readonly UpgradeUnit Unit;

	/// <summary>
	/// Mode state: SetDefault sets only schema, SetUpgrade only playerCarUpgrade and SetBlueprint
	/// only blueprintItem, and each clears the other two. IsDefault, IsUpgrade and IsBlueprint
	/// therefore follow the last Set call made with a non-null value.
	/// </summary>
	private short? schema;
	private InventoryItem blueprintItem;
	private PlayerCarUpgrade playerCarUpgrade;

	/// <summary>
	/// The icon name is built from the enums' integer values; for example, category 2 and unit 5
	/// give "c2p5".
	/// </summary>
	public NDataUpgradeContext(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit) {
		DependencyInjector.InjectObject(this);
		PlayerCar = playerCar;
		Category = category;
		Unit = unit;
		UpgradeIconSpriteNameProperty.SetValue("c" + (int)category + "p" + (int)unit);
	}

	/// <summary>
	/// Checks the modes in order (default, owned upgrade, blueprint) and reads that mode's schema;
	/// one of the Set methods must have run before this is read.
	/// </summary>
	public short Schema { get {
			if (IsDefault())
				return schema.Value;
			if (IsUpgrade())
				return playerCarUpgrade.Schema;
			return blueprintItem.UpgradeBlueprint.Schema;
		} }

	/// <summary>
	/// 0 in default mode, the caller's id for an owned upgrade and the inventory item's Id for a
	/// blueprint; in upgrade mode it is compared with the car's active upgrade id.
	/// </summary>
	public int Id { get; private set; }
	/// <summary>
	/// In default mode, the price for 0 plus points. For an owned upgrade, a new empty Price. For a
	/// blueprint, the price for the blueprint's plus points.
	/// </summary>
	public Price Price { get; private set; }
	/// <summary>
	/// Set by FillParametersRaw from every affection, including those hidden from the slots.
	/// </summary>
	public bool IsAffectsPowerOrTorque { get; private set; }
	public InventoryItem BlueprintItem { get { return blueprintItem; } }
	public PlayerCarUpgrade CarUpgrade { get { return playerCarUpgrade; } }
	/// <summary>
	/// Replaced on each FillParametersRaw call and holds the full list, not only the up to three
	/// entries shown.
	/// </summary>
	public List<Parameter> Affections { get; private set; }

	/// <summary>
	/// Installed is true only when the car has an active upgrade for this slot with the same
	/// schema, so with no active upgrade the stock entry shows as not installed. Returns this so
	/// construction and setup can be chained.
	/// </summary>
	public NDataUpgradeContext SetDefault(short upgradeSchema) {
		Id = 0;
		schema = upgradeSchema;
		playerCarUpgrade = null;
		blueprintItem = null;
		IsNewProperty.SetValue(false);
		IsInventoryProperty.SetValue(false);
		PlayerCarUpgrade stockUpgrade = PlayerCar.GetActiveUpgrade(Category, Unit);
		short? stockUpgradeSchema = stockUpgrade == null ? null : (short?)stockUpgrade.Schema;
		IsInstalledProperty.SetValue(stockUpgradeSchema.HasValue && upgradeSchema == stockUpgradeSchema.Value);
		IsRemovedProperty.SetValue(false);

		UpgradeType = 0; // stock
		// Must come after the installed flag is set, because FillParametersRaw passes !IsInstalled
		// into every display value.
		FillParametersRaw(schema.Value);
		Price = Upgrade.GetUpgradePrice(PlayerCar.StockCar, Category, Unit, 0);
		return this;
	}

	/// <summary>
	/// An owned upgrade counts as installed only when its id equals the car's active upgrade id for
	/// the slot.
	/// </summary>
	public NDataUpgradeContext SetUpgrade(int id, PlayerCarUpgrade upgrade) {
		Id = id;
		schema = null;
		playerCarUpgrade = upgrade;
		blueprintItem = null;
		IsNewProperty.SetValue(false);
		IsInventoryProperty.SetValue(false);

		int installedUpgradeId = PlayerCar.GetActiveUpgradeId(Category, Unit);
		IsInstalledProperty.SetValue(id == installedUpgradeId);
		// Reads the value set on the line above, so the order matters; an owned upgrade that is
		// not the active one is flagged as removed.
		IsRemovedProperty.SetValue(!IsInstalledProperty.GetValue());

		// The UpgradeType setter folds a value of 3 into 2 and picks the matching background
		// sprite.
		UpgradeType = playerCarUpgrade.PlusPoints;
		FillParametersRaw(playerCarUpgrade.Schema);
		Price = new Price();
		return this;
	}

	/// <summary>
	/// A blueprint is never installed. IsNew comes from the profile's new-upgrades record.
	/// </summary>
	public NDataUpgradeContext SetBlueprint(InventoryItem blueprintItem) {
		Id = blueprintItem.Id;
		schema = null;
		playerCarUpgrade = null;
		this.blueprintItem = blueprintItem;
		IsNewProperty.SetValue(settings.Profile.NewUpgrades.IsNew(blueprintItem));
		IsInstalledProperty.SetValue(false);
		// Reads IsNew just set, so exactly one of New and Inventory is true for a blueprint.
		IsInventoryProperty.SetValue(!IsNewProperty.GetValue());
		IsRemovedProperty.SetValue(false);

		UpgradeType = (int)blueprintItem.UpgradeBlueprint.PlusPoints;

		FillParametersRaw(blueprintItem.UpgradeBlueprint.Schema);
		Price = Upgrade.GetUpgradePrice(PlayerCar.StockCar, Category, Unit, blueprintItem.UpgradeBlueprint.PlusPoints);
		return this;
	}

	/// <summary>
	/// The counter i advances only for parameters that pass the visibility test, so hidden entries
	/// leave no gaps. For example, affections [visible A, hidden zero-effect B, visible C] put A in
	/// slot 1 and C in slot 2 and set ParametersCount to 2. Slots past the count keep whatever an
	/// earlier call wrote.
	/// </summary>
	private void FillParametersRaw(short fromSchema) {
		Affections = Upgrade.GetAffections(PlayerCar, Category, Unit, fromSchema, applyPromised: false);
		// Slot tables: index i picks the bound property of the i-th shown parameter in each group.
		StringProperty[] names = { Param1NameProperty, Param2NameProperty, Param3NameProperty };
		StringProperty[] affects = { Param1AffectProperty, Param2AffectProperty, Param3AffectProperty };
		BoolProperty[] positive = { Param1PositiveProperty, Param2PositiveProperty, Param3PositiveProperty };
		BoolProperty[] sign = { Param1SignProperty, Param2SignProperty, Param3SignProperty };
		Property<bool>[] arrows = { ShowArrow1Property, ShowArrow2Property, ShowArrow3Property };
		Property<bool>[] equals = { ShowEqualSign1Property, ShowEqualSign2Property, ShowEqualSign3Property };

		IsAffectsPowerOrTorque = false;
		int i = 0;
		foreach (Parameter parameter in Affections) {
			// Evaluated before the skip, so hidden zero-effect parameters still count as touching
			// power or torque.
			IsAffectsPowerOrTorque |= parameter.Attribute == UpgradeAttribute.HORSE_POWER || parameter.Attribute == UpgradeAttribute.TORQUE;

			// A parameter is skipped only when it is both hidden and has an active effect of about
			// zero; a hidden parameter with a non-zero effect is still shown.
			if (!parameter.Visible && Mathf.Approximately(parameter.ActiveAffect, 0f))
				continue;

			names[i].SetValue(parameter.Attribute.Localize());
			// installedUpgradeParams is true for every entry that is not the installed one, so
			// each text and flag here depends on the IsInstalled value the calling Set method
			// wrote.
			affects[i].SetValue(parameter.GetAffectText(installedUpgradeParams: !IsInstalled, applyPromised: true, addDimension: false));
			positive[i].SetValue(parameter.GetPositiveness(installedUpgradeParams: !IsInstalled, applyPromised: true));
			sign[i].SetValue(parameter.GetSign(installedUpgradeParams: !IsInstalled, applyPromised: true));
			// Arrow and equal sign take opposite results of the same IsZero call, so each filled
			// slot shows exactly one of them.
			arrows[i].SetValue(!parameter.IsZero(installedUpgradeParams: !IsInstalled, applyPromised: true));
			equals[i].SetValue(parameter.IsZero(installedUpgradeParams: !IsInstalled, applyPromised: true));
			++i;
		}
		ParametersCountProperty.SetValue(i);
	}

	/// <summary>
	/// Scales both values to 0..1 against the stock car's range for the attribute, using index 0 as
	/// the low end and index 1 as the high end. It returns the smaller part, then 1 plus the gap
	/// between the parts. For example, with range 100..300, active 150 and result 250, the parts
	/// are 0.25 and 0.75, giving [0.25, 1.5]. Swapping active and result gives the same array.
	/// </summary>
	public float[] CalculateProgressBarValues(Parameter parameter) {
		float[] maxMin = Upgrade.GetMaxMinAttributeValues(PlayerCar.StockCar, parameter.Attribute);
		float resultValuePart = Mathf.Clamp01((parameter.ResultValue - maxMin[0]) / (maxMin[1] - maxMin[0]));
		float activeValuePart = Mathf.Clamp01((parameter.ActiveValue - maxMin[0]) / (maxMin[1] - maxMin[0]));
		return new float[]{ Mathf.Min(resultValuePart, activeValuePart), 1f + (Mathf.Max(resultValuePart, activeValuePart) - Mathf.Min(resultValuePart, activeValuePart)) };
	}

	/// <summary>
	/// Does nothing once Selected is true. For a blueprint, it removes the profile's new mark and
	/// moves the entry from New to Inventory, keeping the split that SetBlueprint set up.
	/// </summary>
	public void SelectThisUpgrade() {
		if (Selected)
			return;
		if (IsBlueprint()) {
			settings.Profile.NewUpgrades.UnMarkBlueprint(blueprintItem);
			IsNewProperty.SetValue(false);
			IsInventoryProperty.SetValue(true);
		}
	}

	/// <summary>
	/// Each of the three mode checks tests one of the fields that the Set methods keep mutually
	/// exclusive.
	/// </summary>
	public bool IsDefault() {
		return schema != null;
	}

	public bool IsUpgrade() {
		return playerCarUpgrade != null;
	}

	public bool IsBlueprint() {
		return blueprintItem != null;
	}

	/// <summary>
	/// Returns the curve from the car's current upgrades when this entry is installed or doesn't
	/// touch power or torque. Otherwise it returns the curve with this slot switched to Schema, so
	/// a preview differs only when the curve can change.
	/// </summary>
	public List<TorqueCurveSample> GetChartData() {
		if (IsInstalled || !IsAffectsPowerOrTorque)
			return CarCalculator.ConvertTorqueCurveForView(PlayerCar.GetActiveUpgradesResult().TorqueCurve);
		return CarCalculator.ConvertTorqueCurveForView(PlayerCar.GetUpgradedResult(Category, Unit, Schema).TorqueCurve);
	}

	/// <summary>
	/// Null when the entry doesn't touch power or torque; otherwise the current-upgrades curve, for
	/// comparison with GetChartData's preview.
	/// </summary>
	public List<TorqueCurveSample> GetChartDataUnmodified() {
		if (!IsAffectsPowerOrTorque)
			return null;
		return CarCalculator.ConvertTorqueCurveForView(PlayerCar.GetActiveUpgradesResult().TorqueCurve);
	}

	/// <summary>
	/// Each bound value has a readonly backing field, a public XProperty accessor and an X getter.
	/// Only Selected, UpgradeType, ShowArrowN and ShowEqualSignN also have setters; the rest are
	/// written through their XProperty accessors.
	/// </summary>
	protected readonly Property<bool> privateSelectedProperty = new Property<bool>();
	protected readonly StringProperty privateUpgradeIconSpriteNameProperty = new StringProperty();
	protected readonly BoolProperty privateIsNewProperty = new BoolProperty();
	protected readonly BoolProperty privateIsInstalledProperty = new BoolProperty();
	protected readonly BoolProperty privateIsRemovedProperty = new BoolProperty();
	protected readonly BoolProperty privateIsInventoryProperty = new BoolProperty();
	protected readonly IntProperty privateParametersCountProperty = new IntProperty();
	protected readonly StringProperty privateParam1NameProperty = new StringProperty();
	protected readonly StringProperty privateParam1AffectProperty = new StringProperty();
	protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty();
	protected readonly BoolProperty privateParam1SignProperty = new BoolProperty();
	private readonly Property<bool> privateShowArrow1Property = new Property<bool>();
	private readonly Property<bool> privateShowEqualSign1Property = new Property<bool>();
	protected readonly StringProperty privateParam2NameProperty = new StringProperty();
	protected readonly StringProperty privateParam2AffectProperty = new StringProperty();
	protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty();
	protected readonly BoolProperty privateParam2SignProperty = new BoolProperty();
	private readonly Property<bool> privateShowArrow2Property = new Property<bool>();
	private readonly Property<bool> privateShowEqualSign2Property = new Property<bool>();
	protected readonly StringProperty privateParam3NameProperty = new StringProperty();
	protected readonly StringProperty privateParam3AffectProperty = new StringProperty();
	protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty();
	protected readonly BoolProperty privateParam3SignProperty = new BoolProperty();
	private readonly Property<bool> privateShowArrow3Property = new Property<bool>();
	private readonly Property<bool> privateShowEqualSign3Property = new Property<bool>();
	protected readonly IntProperty privateUpgradeTypeProperty = new IntProperty();
	public IntProperty UpgradeTypeProperty { get { return privateUpgradeTypeProperty; } }
	/// <summary>
	/// Stores 3 as 2 with the "_b" background sprite and any other value as given with the "_w"
	/// sprite, so the getter never returns 3. For example, a blueprint with 3 plus points reads
	/// back as UpgradeType 2.
	/// </summary>
	public int UpgradeType {
		get { return UpgradeTypeProperty.GetValue(); }
		set { 
			if (value == 3) {
				UpgradeTypeProperty.SetValue(2);
				UpgradeTypeSpriteProperty.SetValue("Blueprints_bg_small_b");
			} else {
				UpgradeTypeProperty.SetValue(value);
				UpgradeTypeSpriteProperty.SetValue("Blueprints_bg_small_w");
			}
		}
	}
	
	
	protected readonly StringProperty privateUpgradeTypeSpriteProperty = new StringProperty();
	public StringProperty UpgradeTypeSpriteProperty { get { return privateUpgradeTypeSpriteProperty; } }
	public string UpgradeTypeSprite { get { return UpgradeTypeSpriteProperty.GetValue(); } }
	public Property<bool> SelectedProperty { get { return privateSelectedProperty; } }
	public bool Selected { get { return SelectedProperty.GetValue(); } set { SelectedProperty.SetValue(value); } }
	public StringProperty UpgradeIconSpriteNameProperty { get { return privateUpgradeIconSpriteNameProperty; } }
	public string UpgradeIconSpriteName { get { return UpgradeIconSpriteNameProperty.GetValue(); } }
	public BoolProperty IsNewProperty { get { return privateIsNewProperty; } }
	public bool IsNew { get { return IsNewProperty.GetValue(); } }
	public BoolProperty IsInstalledProperty { get { return privateIsInstalledProperty; } }
	public bool IsInstalled { get { return IsInstalledProperty.GetValue(); } }
	public BoolProperty IsRemovedProperty { get { return privateIsRemovedProperty; } }
	public bool IsRemoved { get { return IsRemovedProperty.GetValue(); } }
	public BoolProperty IsInventoryProperty { get { return privateIsInventoryProperty; } }
	public bool IsInventory { get { return IsInventoryProperty.GetValue(); } }
	public IntProperty ParametersCountProperty { get { return privateParametersCountProperty; } }
	public int ParametersCount { get { return ParametersCountProperty.GetValue(); } }
	public StringProperty Param1NameProperty { get { return privateParam1NameProperty; } }
	public string Param1Name { get { return Param1NameProperty.GetValue(); } }
	public StringProperty Param1AffectProperty { get { return privateParam1AffectProperty; } }
	public string Param1Affect { get { return Param1AffectProperty.GetValue(); } }
	public BoolProperty Param1PositiveProperty { get { return privateParam1PositiveProperty; } }
	public bool Param1Positive { get { return Param1PositiveProperty.GetValue(); } }
	public BoolProperty Param1SignProperty { get { return privateParam1SignProperty; } }
	public bool Param1Sign { get { return Param1SignProperty.GetValue(); } }
	public Property<bool> ShowArrow1Property { get { return privateShowArrow1Property; } }
	public bool ShowArrow1 { get { return ShowArrow1Property.GetValue(); } set { ShowArrow1Property.SetValue(value); } }
	public Property<bool> ShowEqualSign1Property { get { return privateShowEqualSign1Property; } }
	public bool ShowEqualSign1 { get { return ShowEqualSign1Property.GetValue(); } set { ShowEqualSign1Property.SetValue(value); } }
	public StringProperty Param2NameProperty { get { return privateParam2NameProperty; } }
	public string Param2Name { get { return Param2NameProperty.GetValue(); } }
	public StringProperty Param2AffectProperty { get { return privateParam2AffectProperty; } }
	public string Param2Affect { get { return Param2AffectProperty.GetValue(); } }
	public BoolProperty Param2PositiveProperty { get { return privateParam2PositiveProperty; } }
	public bool Param2Positive { get { return Param2PositiveProperty.GetValue(); } }
	public BoolProperty Param2SignProperty { get { return privateParam2SignProperty; } }
	public bool Param2Sign { get { return Param2SignProperty.GetValue(); } }
	public Property<bool> ShowArrow2Property { get { return privateShowArrow2Property; } }
	public bool ShowArrow2 { get { return ShowArrow2Property.GetValue(); } set { ShowArrow2Property.SetValue(value); } }
	public Property<bool> ShowEqualSign2Property { get { return privateShowEqualSign2Property; } }
	public bool ShowEqualSign2 { get { return ShowEqualSign2Property.GetValue(); } set { ShowEqualSign2Property.SetValue(value); } }
	public StringProperty Param3NameProperty { get { return privateParam3NameProperty; } }
	public string Param3Name { get { return Param3NameProperty.GetValue(); } }
	public StringProperty Param3AffectProperty { get { return privateParam3AffectProperty; } }
	public string Param3Affect { get { return Param3AffectProperty.GetValue(); } }
	public BoolProperty Param3PositiveProperty { get { return privateParam3PositiveProperty; } }
	public bool Param3Positive { get { return Param3PositiveProperty.GetValue(); } }
	public BoolProperty Param3SignProperty { get { return privateParam3SignProperty; } }
	public bool Param3Sign { get { return Param3SignProperty.GetValue(); } }
	public Property<bool> ShowArrow3Property { get { return privateShowArrow3Property; } }
	public bool ShowArrow3 { get { return ShowArrow3Property.GetValue(); } set { ShowArrow3Property.SetValue(value); } }
	public Property<bool> ShowEqualSign3Property { get { return privateShowEqualSign3Property; } }
	public bool ShowEqualSign3 { get { return ShowEqualSign3Property.GetValue(); } set { ShowEqualSign3Property.SetValue(value); } }
	/// <summary>
	/// Getter-only like most bound values here; it is written through PriceFundsProperty.
	/// </summary>
	protected readonly IntProperty privatePriceFundsProperty = new IntProperty();
	public IntProperty PriceFundsProperty { get { return privatePriceFundsProperty; } }
	public int PriceFunds { get { return PriceFundsProperty.GetValue(); } }

}
