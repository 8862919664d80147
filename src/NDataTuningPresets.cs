/// <summary>
/// Holds the tuning presets of one player car for data binding: a stock slot, eight gearbox preset
/// slots and two boolean flags. Each is kept in an EZData holder and is exposed twice, once as the
/// holder and once as a plain get/set wrapper over its value. Refill copies a car's state into the
/// nine slots. It reuses a slot's existing preset through ReInit and only creates one when the slot
/// is empty. Until Refill runs, every slot is null and both flags are false, and Refill never
/// changes the flags.
/// </summary>
public class NDataTuningPresets : EZData.Context
{
	#region ...Property
	/// <summary>
	/// Every preset slot starts as default(NDataTuningPreset), which is null here since Refill
	/// tests the slots against null.
	/// </summary>
	private readonly EZData.VariableContext<NDataTuningPreset> privateStockProperty  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateA18Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateB18Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateA14Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateB14Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateA12Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateB12Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateA1Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	private readonly EZData.VariableContext<NDataTuningPreset> privateB1Property  = new EZData.VariableContext<NDataTuningPreset>(default(NDataTuningPreset));
	/// <summary>
	/// Both flags start false, and nothing in this class sets them.
	/// </summary>
	private readonly EZData.Property<bool> privatePresetCanBeSavedProperty  = new EZData.Property<bool>((bool)false);
	private readonly EZData.Property<bool> privatePresetCanBeLoadedProperty  = new EZData.Property<bool>((bool)false);
	#endregion
	
	/// <summary>
	/// Rebuilds all nine slots from the car. Calling it again updates the same preset objects in
	/// place, so a holder keeps its current reference once it is filled.
	/// </summary>
	public void Refill(EVTELIX.PlayerCars.PlayerCar playerCar)
	{
		// Cloned once, and that one clone is passed to the stock preset and all eight gearbox
		// presets, so they share it rather than each getting a copy.
		var carDetais = playerCar.Details.Clone();

		// The stock slot always takes the car's StockTuning and does not depend on the
		// TuningPresets map.
		if (Stock == null)
			Stock = new NDataTuningPreset(Id: 0, tuning: playerCar.StockTuning, carDetails: carDetais);
		else
			Stock.ReInit(Id: 0, tuning: playerCar.StockTuning, carDetails: carDetais);

		var tuningPresets = playerCar.TuningPresets;

		// The order here sets the enum each slot reads. Moving an entry changes which gearbox
		// preset fills that slot.
		var list = new EZData.VariableContext<NDataTuningPreset>[]
		{
			A18Property,
			B18Property,
			A14Property,
			B14Property,
			A12Property,
			B12Property,
			A1Property,
			B1Property
		};

		for (int i = 0; i < list.Length; i++)
		{
			// Maps array index to enum value by adding one: A18 at index 0 reads value 1, and B1
			// at index 7 reads value 8.
			var presetEnum = (EVTELIX.Network.Thrift.Model.GearboxTuningPreset)i + 1;
			// If TuningPresets is null, the null-conditional makes the test false. If the map
			// lacks the key, the test is also false. In both cases the slot gets a null tuning
			// instead of throwing.
			if (list[i].Value == null)
				list[i].Value = new NDataTuningPreset(
					Id: 0,
					tuning: tuningPresets?.ContainsKey(presetEnum) == true ? tuningPresets[presetEnum] : null,
					carDetails: carDetais);
			else
				list[i].Value.ReInit(
					Id: 0,
					tuning: tuningPresets?.ContainsKey(presetEnum) == true ? tuningPresets[presetEnum] : null,
					carDetails: carDetais);
		}
	}

	#region Properties
	public EZData.VariableContext<NDataTuningPreset> StockProperty
	{
		get { return privateStockProperty; }
	}

	/// <summary>
	/// Reads and writes go through StockProperty.Value, so setting Stock updates the same holder
	/// that Refill fills. The other preset wrappers below work the same way.
	/// </summary>
	public NDataTuningPreset Stock
	{
		get { return StockProperty.Value; }
		set { StockProperty.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> A18Property
	{
		get { return privateA18Property; }
	}

	public NDataTuningPreset A18
	{
		get { return A18Property.Value; }
		set { A18Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> B18Property
	{
		get { return privateB18Property; }
	}

	public NDataTuningPreset B18
	{
		get { return B18Property.Value; }
		set { B18Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> A14Property
	{
		get { return privateA14Property; }
	}

	public NDataTuningPreset A14
	{
		get { return A14Property.Value; }
		set { A14Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> B14Property
	{
		get { return privateB14Property; }
	}

	public NDataTuningPreset B14
	{
		get { return B14Property.Value; }
		set { B14Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> A12Property
	{
		get { return privateA12Property; }
	}

	public NDataTuningPreset A12
	{
		get { return A12Property.Value; }
		set { A12Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> B12Property
	{
		get { return privateB12Property; }
	}

	public NDataTuningPreset B12
	{
		get { return B12Property.Value; }
		set { B12Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> A1Property
	{
		get { return privateA1Property; }
	}

	public NDataTuningPreset A1
	{
		get { return A1Property.Value; }
		set { A1Property.Value = value; }
	}

	public EZData.VariableContext<NDataTuningPreset> B1Property
	{
		get { return privateB1Property; }
	}

	public NDataTuningPreset B1
	{
		get { return B1Property.Value; }
		set { B1Property.Value = value; }
	}

	public EZData.Property<bool> PresetCanBeSavedProperty
	{
		get { return privatePresetCanBeSavedProperty; }
	}

	/// <summary>
	/// Reads and writes go through GetValue and SetValue on PresetCanBeSavedProperty, and
	/// PresetCanBeLoaded does the same with its own property.
	/// </summary>
	public bool PresetCanBeSaved
	{
		get { return PresetCanBeSavedProperty.GetValue(); }
		set { PresetCanBeSavedProperty.SetValue(value); }
	}

	public EZData.Property<bool> PresetCanBeLoadedProperty
	{
		get { return privatePresetCanBeLoadedProperty; }
	}

	public bool PresetCanBeLoaded
	{
		get { return PresetCanBeLoadedProperty.GetValue(); }
		set { PresetCanBeLoadedProperty.SetValue(value); }
	}
	#endregion
}
