using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The gearbox tuning being edited for a car, shared by the tuning screens: one slider for the
/// over-rev limiter (when unlocked), the final drive and each gear (when advanced tuning is
/// unlocked), the gearing charts of the edited tuning and of a preset, the car's presets, and the
/// slider whose value is being typed in. The sliders are what the tuning is: the gearbox tuning is
/// read back from them.
/// </summary>
public class NDataTuning : EZData.Context
{
	private readonly EZData.Collection<NDataTuningSlider> privateSlidersListProperty = new EZData.Collection<NDataTuningSlider>();
	private readonly EZData.Property<CarCalculator.RpmSpeed[]> privateChartDataCurrentProperty = new EZData.Property<CarCalculator.RpmSpeed[]>(null);
	private readonly EZData.Property<CarCalculator.RpmSpeed[]> privateChartDataPresetProperty = new EZData.Property<CarCalculator.RpmSpeed[]>(null);
	private readonly EZData.VariableContext<NDataTuningPresets> privatePresetsProperty = new EZData.VariableContext<NDataTuningPresets>(new NDataTuningPresets());
	private readonly EZData.VariableContext<NDataTuningSlider> privateInputSliderProperty = new EZData.VariableContext<NDataTuningSlider>(null);

	/// <summary>The tuning as the car had it when editing began.</summary>
	private GearboxTuning initTuning;
	/// <summary>The last tuning read from (or set on) the sliders; gives what has no slider.</summary>
	private GearboxTuning currentTuning;
	private NDataTuningSlider overRevSlider;
	private NDataTuningSlider finalDriveSlider;
	private readonly List<NDataTuningSlider> gearSliders = new List<NDataTuningSlider>();

	public PlayerCar PlayerCar { get; private set; }

	/// <summary>
	/// Starts editing the car's active tuning (its stock one if none was saved). Coming back from a
	/// tuning test, the tested values (testCarDetails) are taken up again as the edited ones.
	/// </summary>
	public void ReInit(bool isOverRevUnlocked, bool isAdvancedUnlocked, PlayerCar car, CarDetails testCarDetails)
	{
		PlayerCar = car;
		initTuning = (car.ActiveTuning ?? car.StockTuning).Clone();
		currentTuning = initTuning.Clone();
		if (testCarDetails != null)
		{
			currentTuning.FinalDrive = testCarDetails.FinalDrive;
			currentTuning.Gears = new List<int>(testCarDetails.Gears);
			if (initTuning.__isset.overRevLimiter)
				currentTuning.OverRevLimiter = testCarDetails.RevLimiter;
		}

		SlidersList.Clear();
		gearSliders.Clear();
		overRevSlider = null;
		if (isOverRevUnlocked)
		{
			int stock = car.StockTuning.__isset.overRevLimiter ? car.StockTuning.OverRevLimiter : car.Details.RevLimiter;
			int min = Mathf.RoundToInt(stock * (1f + MathfUtils.FromPercent100(network_profileConstants.OVER_REV_LIMITER_MIN_VALUE)));
			int max = Mathf.RoundToInt(stock * (1f + MathfUtils.FromPercent100(network_profileConstants.OVER_REV_LIMITER_MAX_VALUE)));
			overRevSlider = AddSlider("labelOverRev", initTuning.__isset.overRevLimiter ? initTuning.OverRevLimiter : stock, min, max, 10f, "0");
		}
		finalDriveSlider = AddSlider("labelFinalDrive", initTuning.FinalDrive,
			network_profileConstants.GEARBOX_TUNING_FINAL_DRIVE_MIN_VALUE, network_profileConstants.GEARBOX_TUNING_FINAL_DRIVE_MAX_VALUE, 10f, "0\\.000");
		if (isAdvancedUnlocked)
		{
			for (int i = 0; i < initTuning.Gears.Count; i++)
			{
				gearSliders.Add(AddSlider("labelGear" + (i + 1), initTuning.Gears[i],
					network_profileConstants.GEARBOX_TUNING_GEAR_MIN_VALUE, network_profileConstants.GEARBOX_TUNING_GEAR_MAX_VALUE, 10f, "0\\.000"));
			}
		}
		InputSlider = null;
		Presets.Refill(car);
		ResetToCurrent();
	}

	private NDataTuningSlider AddSlider(string nameKey, int value, int min, int max, float step, string format)
	{
		var slider = new NDataTuningSlider(Localization.Get(nameKey), value, min, max, step, format, OnSliderClick, OnSliderChange);
		SlidersList.Add(slider);
		return slider;
	}

	/// <summary>
	/// Puts the edited tuning back on the sliders and the chart.
	/// </summary>
	public void ResetToCurrent()
	{
		SetFromTuning(currentTuning);
	}

	/// <summary>
	/// Drops the edits: back to the tuning the car had when editing began.
	/// </summary>
	public void ResetToInit()
	{
		SetFromTuning(initTuning);
	}

	public void SetFromTuning(GearboxTuning tuning)
	{
		currentTuning = tuning.Clone();
		if (overRevSlider != null && tuning.__isset.overRevLimiter)
			overRevSlider.ValueCurrent.Value = tuning.OverRevLimiter;
		finalDriveSlider.ValueCurrent.Value = tuning.FinalDrive;
		for (int i = 0; i < gearSliders.Count && i < tuning.Gears.Count; i++)
			gearSliders[i].ValueCurrent.Value = tuning.Gears[i];
		ChartDataCurrent = NDataTuningPreset.CalculateChart(PlayerCar.Details, currentTuning);
	}

	/// <summary>
	/// Reads the edited tuning from the sliders. Each call gives a new object, so one saved or put
	/// in a preset is not changed by later edits.
	/// </summary>
	public GearboxTuning UpdateCurrentGearboxTuning()
	{
		var tuning = currentTuning.Clone();
		if (overRevSlider != null)
			tuning.OverRevLimiter = overRevSlider.ValueCurrent.Value;
		tuning.FinalDrive = finalDriveSlider.ValueCurrent.Value;
		for (int i = 0; i < gearSliders.Count; i++)
			tuning.Gears[i] = gearSliders[i].ValueCurrent.Value;
		currentTuning = tuning.Clone();
		return tuning;
	}

	/// <summary>
	/// The car's details as they race with the given tuning: final drive, gears and, when the
	/// tuning sets it, the over-rev limiter as the rev limit.
	/// </summary>
	public CarDetails GetCarDetails(GearboxTuning tuning)
	{
		CarDetails details = PlayerCar.Details.Clone();
		details.FinalDrive = tuning.FinalDrive;
		details.Gears = new List<int>(tuning.Gears);
		if (tuning.__isset.overRevLimiter)
			details.RevLimiter = (short)tuning.OverRevLimiter;
		return details;
	}

	public bool IsAnyChanged
	{
		get { return SlidersList.Items.Any(slider => !slider.ValuesMatch); }
	}

	public bool IsInputActive
	{
		get { return InputSlider != null; }
	}

	public void DisableInput()
	{
		InputSlider = null;
	}

	/// <summary>
	/// A click picks the slider to type its value in; a second click on it puts it down.
	/// </summary>
	private void OnSliderClick(NDataTuningSlider slider)
	{
		InputSlider = InputSlider == slider ? null : slider;
	}

	private void OnSliderChange()
	{
		ChartDataCurrent = NDataTuningPreset.CalculateChart(PlayerCar.Details, UpdateCurrentGearboxTuning());
	}

	public EZData.Collection<NDataTuningSlider> SlidersList
	{
		get { return privateSlidersListProperty; }
	}

	public EZData.Property<CarCalculator.RpmSpeed[]> ChartDataCurrentProperty
	{
		get { return privateChartDataCurrentProperty; }
	}

	public CarCalculator.RpmSpeed[] ChartDataCurrent
	{
		get { return ChartDataCurrentProperty.GetValue(); }
		set { ChartDataCurrentProperty.SetValue(value); }
	}

	public EZData.Property<CarCalculator.RpmSpeed[]> ChartDataPresetProperty
	{
		get { return privateChartDataPresetProperty; }
	}

	public CarCalculator.RpmSpeed[] ChartDataPreset
	{
		get { return ChartDataPresetProperty.GetValue(); }
		set { ChartDataPresetProperty.SetValue(value); }
	}

	public EZData.VariableContext<NDataTuningPresets> PresetsProperty
	{
		get { return privatePresetsProperty; }
	}

	public NDataTuningPresets Presets
	{
		get { return PresetsProperty.Value; }
	}

	public EZData.VariableContext<NDataTuningSlider> InputSliderProperty
	{
		get { return privateInputSliderProperty; }
	}

	public NDataTuningSlider InputSlider
	{
		get { return InputSliderProperty.Value; }
		set { InputSliderProperty.Value = value; }
	}
}
