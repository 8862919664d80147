/*
 * View model for an upgrade list that holds NDataUpgradeContext entries. Whenever the collection's
 * selection changes, it sets each entry's Selected flag so that only the entry at the selected
 * index is true. Alongside the list it exposes bindable values for the current category and node,
 * installed, sellable and free flags, three parameter rows and two torque-curve lists. Most values
 * have only getters and are written through their XProperty accessors; Param2AffectVisible is the
 * one value with its own setter.
 */
using System.Collections.Generic;
using EZData;
using EVTELIX.Network.Thrift.Model;

public class VMUpgradesContext : Context {

	/// <summary>
	/// Readonly, so this collection and the selection handler hooked to it in the constructor last
	/// as long as the context.
	/// </summary>
	protected readonly Collection<NDataUpgradeContext> privateUpgradesListProperty = new Collection<NDataUpgradeContext>(false);

	/// <summary>
	/// Subscribes once per context, so every selection change in UpgradesList reruns
	/// OnUpgradeSelected.
	/// </summary>
	public VMUpgradesContext() {
		UpgradesList.OnSelectionChange += OnUpgradeSelected;
	}

	/// <summary>
	/// Null items are ignored, so this method never adds a null entry. Since each Set method of
	/// NDataUpgradeContext returns the entry, a newly built and set-up entry can be passed here
	/// directly.
	/// </summary>
	public void AddUpgradeDataToList(NDataUpgradeContext item) {
		if (item != null) {
			UpgradesList.Add(item);
		}
	}

	/// <summary>
	/// Rewrites Selected on every item, not only the old and new choice, so no two entries stay
	/// selected. For example, three items with SelectedIndex 1 end as false, true, false, and an
	/// index that matches no item clears them all. SelectThisUpgrade returns early for an entry
	/// already marked Selected, so this sweep decides whether a later SelectThisUpgrade call on
	/// that entry does anything.
	/// </summary>
	private void OnUpgradeSelected() {
		for (int i = 0; i < UpgradesList.ItemsCount; i++) {
			NDataUpgradeContext item = UpgradesList.GetItem(i);
			item.Selected = i == UpgradesList.SelectedIndex;
		}
	}

	/// <summary>
	/// Returns the backing collection itself; adding through it directly bypasses the null check in
	/// AddUpgradeDataToList.
	/// </summary>
	public Collection<NDataUpgradeContext> UpgradesList {
		get { return privateUpgradesListProperty; }
	}

	/// <summary>
	/// Category sprite name, name and integer are independent fields, so whoever writes them must
	/// keep them consistent.
	/// </summary>
	protected readonly StringProperty privateCurrentCategorySpriteNameProperty = new StringProperty();
	public StringProperty CurrentCategorySpriteNameProperty { get { return privateCurrentCategorySpriteNameProperty; } }
	public string CurrentCategorySpriteName { get { return CurrentCategorySpriteNameProperty.GetValue(); } }
	/// <summary>
	/// Starts out holding a new NDataCategoryUpgradesShort instead of null, so NodesShortInfo has
	/// an object before anything is assigned.
	/// </summary>
	protected readonly VariableContext<NDataCategoryUpgradesShort> privateNodesShortInfoProperty = new VariableContext<NDataCategoryUpgradesShort>(new NDataCategoryUpgradesShort());
	public VariableContext<NDataCategoryUpgradesShort> NodesShortInfoProperty { get { return privateNodesShortInfoProperty; } }
	public NDataCategoryUpgradesShort NodesShortInfo { get { return NodesShortInfoProperty.Value; } }
	protected readonly StringProperty privateCategoryNameProperty = new StringProperty();
	public StringProperty CategoryNameProperty { get { return privateCategoryNameProperty; } }
	public string CategoryName { get { return CategoryNameProperty.GetValue(); } }
	protected readonly IntProperty privateCategoryIntProperty = new IntProperty();
	public IntProperty CategoryIntProperty { get { return privateCategoryIntProperty; } }
	public int CategoryInt { get { return CategoryIntProperty.GetValue(); } }
	/// <summary>
	/// The node name and the installed, sell and free flags describe the node as a whole and are
	/// separate from each list entry's own IsInstalled.
	/// </summary>
	protected readonly StringProperty privateNodeNameProperty = new StringProperty();
	public StringProperty NodeNameProperty { get { return privateNodeNameProperty; } }
	public string NodeName { get { return NodeNameProperty.GetValue(); } }
	protected readonly BoolProperty privateIsInstalledProperty = new BoolProperty();
	public BoolProperty IsInstalledProperty { get { return privateIsInstalledProperty; } }
	public bool IsInstalled { get { return IsInstalledProperty.GetValue(); } }
	protected readonly BoolProperty privateCanBeSoldProperty = new BoolProperty();
	public BoolProperty CanBeSoldProperty { get { return privateCanBeSoldProperty; } }
	public bool CanBeSold { get { return CanBeSoldProperty.GetValue(); } }
	protected readonly BoolProperty privateIsFreeProperty = new BoolProperty();
	public BoolProperty IsFreeProperty { get { return privateIsFreeProperty; } }
	public bool IsFree { get { return IsFreeProperty.GetValue(); } }
	/// <summary>
	/// Stored as a separate field beside the three rows, so the count and the rows must be written
	/// together to stay consistent.
	/// </summary>
	protected readonly IntProperty privateParameterAffectsCountProperty = new IntProperty();
	public IntProperty ParameterAffectsCountProperty { get { return privateParameterAffectsCountProperty; } }
	public int ParameterAffectsCount { get { return ParameterAffectsCountProperty.GetValue(); } }
	/// <summary>
	/// Row 1 has eight values: name, value text, effect text, effect visibility, a white and a
	/// colored float, and positive and sign flags. Rows 2 and 3 repeat the same set.
	/// </summary>
	protected readonly StringProperty privateParam1NameProperty = new StringProperty();
	public StringProperty Param1NameProperty { get { return privateParam1NameProperty; } }
	public string Param1Name { get { return Param1NameProperty.GetValue(); } }
	protected readonly StringProperty privateParam1ValueStringProperty = new StringProperty();
	public StringProperty Param1ValueStringProperty { get { return privateParam1ValueStringProperty; } }
	public string Param1ValueString { get { return Param1ValueStringProperty.GetValue(); } }
	protected readonly StringProperty privateParam1AffectProperty = new StringProperty();
	public StringProperty Param1AffectProperty { get { return privateParam1AffectProperty; } }
	public string Param1Affect { get { return Param1AffectProperty.GetValue(); } }
	protected readonly BoolProperty privateParam1AffectVisibleProperty = new BoolProperty();
	public BoolProperty Param1AffectVisibleProperty { get { return privateParam1AffectVisibleProperty; } }
	public bool Param1AffectVisible { get { return Param1AffectVisibleProperty.GetValue(); } }
	protected readonly FloatProperty privateParam1ValueWhiteProperty = new FloatProperty();
	public FloatProperty Param1ValueWhiteProperty { get { return privateParam1ValueWhiteProperty; } }
	public float Param1ValueWhite { get { return Param1ValueWhiteProperty.GetValue(); } }
	protected readonly FloatProperty privateParam1ValueColoredProperty = new FloatProperty();
	public FloatProperty Param1ValueColoredProperty { get { return privateParam1ValueColoredProperty; } }
	public float Param1ValueColored { get { return Param1ValueColoredProperty.GetValue(); } }
	protected readonly BoolProperty privateParam1PositiveProperty = new BoolProperty();
	public BoolProperty Param1PositiveProperty { get { return privateParam1PositiveProperty; } }
	public bool Param1Positive { get { return Param1PositiveProperty.GetValue(); } }
	protected readonly BoolProperty privateParam1SignProperty = new BoolProperty();
	public BoolProperty Param1SignProperty { get { return privateParam1SignProperty; } }
	public bool Param1Sign { get { return Param1SignProperty.GetValue(); } }
	/// <summary>
	/// Row 2 has the same eight values as row 1.
	/// </summary>
	protected readonly StringProperty privateParam2NameProperty = new StringProperty();
	public StringProperty Param2NameProperty { get { return privateParam2NameProperty; } }
	public string Param2Name { get { return Param2NameProperty.GetValue(); } }
	protected readonly StringProperty privateParam2ValueStringProperty = new StringProperty();
	public StringProperty Param2ValueStringProperty { get { return privateParam2ValueStringProperty; } }
	public string Param2ValueString { get { return Param2ValueStringProperty.GetValue(); } }
	protected readonly StringProperty privateParam2AffectProperty = new StringProperty();
	public StringProperty Param2AffectProperty { get { return privateParam2AffectProperty; } }
	public string Param2Affect { get { return Param2AffectProperty.GetValue(); } }
	/// <summary>
	/// Row 2's effect visibility is a Property&lt;bool&gt; built with false and has a setter,
	/// unlike rows 1 and 3, whose BoolProperty flags only have getters here.
	/// </summary>
	protected readonly Property<bool> privateParam2AffectVisibleProperty = new Property<bool>(false);
	public Property<bool> Param2AffectVisibleProperty { get { return privateParam2AffectVisibleProperty; } }
	public bool Param2AffectVisible { get { return Param2AffectVisibleProperty.GetValue(); } set { Param2AffectVisibleProperty.SetValue(value); } }
	protected readonly FloatProperty privateParam2ValueWhiteProperty = new FloatProperty();
	public FloatProperty Param2ValueWhiteProperty { get { return privateParam2ValueWhiteProperty; } }
	public float Param2ValueWhite { get { return Param2ValueWhiteProperty.GetValue(); } }
	protected readonly FloatProperty privateParam2ValueColoredProperty = new FloatProperty();
	public FloatProperty Param2ValueColoredProperty { get { return privateParam2ValueColoredProperty; } }
	public float Param2ValueColored { get { return Param2ValueColoredProperty.GetValue(); } }
	protected readonly BoolProperty privateParam2PositiveProperty = new BoolProperty();
	public BoolProperty Param2PositiveProperty { get { return privateParam2PositiveProperty; } }
	public bool Param2Positive { get { return Param2PositiveProperty.GetValue(); } }
	protected readonly BoolProperty privateParam2SignProperty = new BoolProperty();
	public BoolProperty Param2SignProperty { get { return privateParam2SignProperty; } }
	public bool Param2Sign { get { return Param2SignProperty.GetValue(); } }
	/// <summary>
	/// Row 3 has the same eight values as row 1, all with getters only.
	/// </summary>
	protected readonly StringProperty privateParam3NameProperty = new StringProperty();
	public StringProperty Param3NameProperty { get { return privateParam3NameProperty; } }
	public string Param3Name { get { return Param3NameProperty.GetValue(); } }
	protected readonly StringProperty privateParam3ValueStringProperty = new StringProperty();
	public StringProperty Param3ValueStringProperty { get { return privateParam3ValueStringProperty; } }
	public string Param3ValueString { get { return Param3ValueStringProperty.GetValue(); } }
	protected readonly StringProperty privateParam3AffectProperty = new StringProperty();
	public StringProperty Param3AffectProperty { get { return privateParam3AffectProperty; } }
	public string Param3Affect { get { return Param3AffectProperty.GetValue(); } }
	protected readonly BoolProperty privateParam3AffectVisibleProperty = new BoolProperty();
	public BoolProperty Param3AffectVisibleProperty { get { return privateParam3AffectVisibleProperty; } }
	public bool Param3AffectVisible { get { return Param3AffectVisibleProperty.GetValue(); } }
	protected readonly FloatProperty privateParam3ValueWhiteProperty = new FloatProperty();
	public FloatProperty Param3ValueWhiteProperty { get { return privateParam3ValueWhiteProperty; } }
	public float Param3ValueWhite { get { return Param3ValueWhiteProperty.GetValue(); } }
	protected readonly FloatProperty privateParam3ValueColoredProperty = new FloatProperty();
	public FloatProperty Param3ValueColoredProperty { get { return privateParam3ValueColoredProperty; } }
	public float Param3ValueColored { get { return Param3ValueColoredProperty.GetValue(); } }
	protected readonly BoolProperty privateParam3PositiveProperty = new BoolProperty();
	public BoolProperty Param3PositiveProperty { get { return privateParam3PositiveProperty; } }
	public bool Param3Positive { get { return Param3PositiveProperty.GetValue(); } }
	protected readonly BoolProperty privateParam3SignProperty = new BoolProperty();
	public BoolProperty Param3SignProperty { get { return privateParam3SignProperty; } }
	public bool Param3Sign { get { return Param3SignProperty.GetValue(); } }
	/// <summary>
	/// Starts null; its element type matches what NDataUpgradeContext.GetChartData returns.
	/// </summary>
	private readonly Property<List<TorqueCurveSample>> privateChartDataProperty = new Property<List<TorqueCurveSample>>(null);
	public Property<List<TorqueCurveSample>> ChartDataProperty { get { return privateChartDataProperty; } }
	public List<TorqueCurveSample> ChartData { get { return ChartDataProperty.GetValue(); } }
	
	
	/// <summary>
	/// Starts null and may hold null later; GetChartDataUnmodified also returns null for an entry
	/// that doesn't touch power or torque.
	/// </summary>
	private readonly Property<List<TorqueCurveSample>> privateChartDataUnmodifiedProperty = new Property<List<TorqueCurveSample>>(null);
	public Property<List<TorqueCurveSample>> ChartDataUnmodifiedProperty { get { return privateChartDataUnmodifiedProperty; } }
	public List<TorqueCurveSample> ChartDataUnmodified { get { return ChartDataUnmodifiedProperty.GetValue(); } }
	
	
}
