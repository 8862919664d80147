/*
 * View model for the screen that saves and loads gearbox tuning presets for the current car.
 * OnStart binds one chart to the car's current tuning and one to the selected preset, then clears
 * the selection. Selecting a preset resets every slot's state to 0 (empty) or 1 (filled), marks
 * the chosen slot 2 and sets the save and load flags. Saving asks for confirmation, writes the
 * current tuning into a copy of the car's preset map and sends it through the upgrades manager.
 * Success and failure both refill the slots from the car and clear the selection. Loading copies a
 * preset into the shared context and returns to the tuning screen.
 */
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using System.Collections.Generic;

public class VMTuningPresets : DeprecatedViewModelAbstract
{
	[Inject]
	private CarUpgradesManager carUpgradesManager;
	
	[Inject]
	private TickersManager tickersManager;
	
	[SerializeField]
	private TuningChartController currentTuningChart;
	
	[SerializeField]
	private TuningChartController loadTuningChart;
	
	private NDataTuning contextTuning;
	
	/// <summary>
	/// Null means no slot is selected; save and load do nothing while it is null.
	/// </summary>
	private GearboxTuningPreset? selectedPreset;
	
	protected override void OnStart()
	{
		this.contextTuning = N2ORootContext.GetContext<NDataTuning>();
		this.currentTuningChart.Init(this.contextTuning.ChartDataCurrentProperty);
		this.loadTuningChart.Init(this.contextTuning.ChartDataPresetProperty);
		this.SelectPreset(null);
	}
	
	public override void OnBackPressed()
	{
		this.CloseScreen(delegate
		{
			this.uiManager.Open<TuningScreenController>(null, false);
		});
	}
	
	public void SelectPreset(GearboxTuningPreset? choosenPreset)
	{
		this.selectedPreset = choosenPreset;
		// RefillStates runs first so that a previously selected slot drops back from 2 before the
		// new slot is marked.
		this.RefillStates();
		
		if (this.selectedPreset == null)
		{
			 this.contextTuning.ChartDataPreset = null;
			 this.contextTuning.Presets.PresetCanBeSaved = false;
			 this.contextTuning.Presets.PresetCanBeLoaded = false;
		}
		else
		{
			var preset = GetPresetData(this.selectedPreset.Value);
			preset.State = 2;
			this.contextTuning.ChartDataPreset = preset.ChartData;
			// TEST resolves to the Stock slot in GetPresetData. It can be previewed and loaded but
			// never saved.
			this.contextTuning.Presets.PresetCanBeSaved = this.selectedPreset.Value != GearboxTuningPreset.TEST;
			this.contextTuning.Presets.PresetCanBeLoaded = preset.Tuning != null;
		}
	}
	
	public void SavePreset()
	{
		if (!this.selectedPreset.HasValue || this.selectedPreset.Value == GearboxTuningPreset.TEST)
			return;
		
		this.uiManager.Alert.Confirm("labelSavePresetComfirm", "labelYes", this.DoSavePresets, "labelNo", null);
	}
	
	
	/// <summary>
	/// Checks the selection again when the confirm callback runs rather than relying on the earlier
	/// check in SavePreset.
	/// </summary>
	void DoSavePresets()
	{
		if (!this.selectedPreset.HasValue || this.selectedPreset.Value == GearboxTuningPreset.TEST)
			return;
		
		var car = this.settings.Profile.PlayerCars.CurrentCar;
		// Works on a new dictionary built from the car's map. For example, if the car holds A_1_8
		// and B_1, saving A_1_4 sends three entries, two of them unchanged.
		var presets = car.TuningPresets != null ? new Dictionary<GearboxTuningPreset, GearboxTuning>(car.TuningPresets) : new Dictionary<GearboxTuningPreset, GearboxTuning>();
		
		var tuning = this.contextTuning.UpdateCurrentGearboxTuning();
		
		if (presets.ContainsKey(this.selectedPreset.Value))
			presets[this.selectedPreset.Value] = tuning;
		else
			presets.Add(this.selectedPreset.Value, tuning);
		
		this.carUpgradesManager.SaveTuningPresets(car, presets, this.OnSaveSuccess, (exception) => OnSaveFail());
	}
	
	
	private void OnSaveSuccess()
	{
		this.RefreshPresets();
		this.tickersManager.ShowMessage("labelPresetSaved");
	}
	
	
	/// <summary>
	/// The exception is ignored. The slots are rebuilt from the car and the selection is cleared,
	/// as on success.
	/// </summary>
	private void OnSaveFail()
	{
		this.RefreshPresets();
	}
	
	
	private void RefreshPresets()
	{
		var car = this.settings.Profile.PlayerCars.CurrentCar;
		// Refill runs before SelectPreset(null), so the reset states reflect the refilled tunings.
		this.contextTuning.Presets.Refill(car);
		
		this.SelectPreset(null);
	}
	
	
	public void LoadPreset()
	{
		if (this.selectedPreset == null)
			return;
		
		var presetData = GetPresetData(this.selectedPreset.Value);
		
		if (presetData.Tuning == null)
			return;
		
		// The callback captures presetData. After applying it, the current gearbox tuning is
		// recomputed before the screen closes back to the tuning screen.
		this.uiManager.Alert.Confirm("labelLoadTuningFromPresetConfirm", "labelYes", delegate
		{
			this.contextTuning.SetFromTuning(presetData.Tuning);
			this.contextTuning.UpdateCurrentGearboxTuning();
			this.OnBackPressed();
		}, "labelNo", null);
	}
	
	
	private NDataTuningPreset GetPresetData(GearboxTuningPreset preset)
	{
		if (preset == GearboxTuningPreset.A_1_8)
			return this.contextTuning.Presets.A18;
		
		if (preset == GearboxTuningPreset.B_1_8)
			return this.contextTuning.Presets.B18;
		
		if (preset == GearboxTuningPreset.A_1_4)
			return this.contextTuning.Presets.A14;
		
		if (preset == GearboxTuningPreset.B_1_4)
			return this.contextTuning.Presets.B14;
		
		if (preset == GearboxTuningPreset.A_1_2)
			return this.contextTuning.Presets.A12;
		
		if (preset == GearboxTuningPreset.B_1_2)
			return this.contextTuning.Presets.B12;
		
		if (preset == GearboxTuningPreset.A_1)
			return this.contextTuning.Presets.A1;
				
		if (preset == GearboxTuningPreset.B_1)
			return this.contextTuning.Presets.B1;
		
		// TEST and any value not matched above resolve to Stock.
		return this.contextTuning.Presets.Stock;
	}
	
	/// <summary>
	/// The eight saveable slots, excluding TEST. RefillStates walks this list.
	/// </summary>
	private static readonly GearboxTuningPreset[] presets = new[]
	{
		GearboxTuningPreset.A_1_8,
		GearboxTuningPreset.B_1_8,
		GearboxTuningPreset.A_1_4,
		GearboxTuningPreset.B_1_4,
		GearboxTuningPreset.A_1_2,
		GearboxTuningPreset.B_1_2,
		GearboxTuningPreset.A_1,
		GearboxTuningPreset.B_1,
	};

	private void RefillStates()
	{
		int empty = 0;
		int filled = 1;
		
		var test = GetPresetData(GearboxTuningPreset.TEST);
		// The TEST (Stock) slot is always marked filled, whether or not it has a tuning.
		test.State = filled;
		
		foreach (var preset in presets)
		{
			var data = GetPresetData(preset);
			data.State = data.Tuning != null ? filled : empty;
		}
	}
}
