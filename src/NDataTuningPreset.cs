using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// One gearbox preset slot: its tuning (null for an empty slot), the gearing chart of that tuning
/// on the car, and its state on the presets screen (0 empty, 1 filled, 2 selected).
/// </summary>
public class NDataTuningPreset : EZData.Context
{
	private readonly EZData.Property<int> privateStateProperty = new EZData.Property<int>(0);

	public NDataTuningPreset(int Id, GearboxTuning tuning, CarDetails carDetails)
	{
		ReInit(Id, tuning, carDetails);
	}

	public void ReInit(int Id, GearboxTuning tuning, CarDetails carDetails)
	{
		this.Id = Id;
		Tuning = tuning;
		ChartData = tuning != null ? CalculateChart(carDetails, tuning) : null;
	}

	public int Id { get; private set; }

	public GearboxTuning Tuning { get; private set; }

	public CarCalculator.RpmSpeed[] ChartData { get; private set; }

	public EZData.Property<int> StateProperty
	{
		get { return privateStateProperty; }
	}

	public int State
	{
		get { return StateProperty.GetValue(); }
		set { StateProperty.SetValue(value); }
	}

	/// <summary>
	/// The saw-tooth gearing chart, two points a gear: each gear rises from the speed where the
	/// previous one reached the rev limit (first gear from standstill) to its own speed at the
	/// limit. The tuning's values stand in for the car's where they are set; ratios and the final
	/// drive are thousandths. Speed comes from the driven rear wheel's radius (rim plus sidewall).
	/// </summary>
	public static CarCalculator.RpmSpeed[] CalculateChart(CarDetails details, GearboxTuning tuning)
	{
		List<int> gears = tuning.__isset.gears && tuning.Gears != null ? tuning.Gears : details.Gears;
		float finalDrive = (tuning.__isset.finalDrive ? tuning.FinalDrive : details.FinalDrive).FromServerValue();
		float maxRpm = tuning.__isset.overRevLimiter ? tuning.OverRevLimiter : details.RevLimiter;
		float wheelRadius = (byte)details.TyresRearDiam * 0.0127f + details.TyresRearWidth * 0.001f * (byte)details.TyresRearProfile * 0.01f;
		// km/h per rpm for an overall ratio of 1: wheel turns a minute times its circumference.
		float kmhPerRpm = 2f * Mathf.PI * wheelRadius * 60f / 1000f;

		var chart = new CarCalculator.RpmSpeed[gears.Count * 2];
		float previousSpeed = 0f;
		for (int i = 0; i < gears.Count; i++)
		{
			float ratio = gears[i].FromServerValue() * finalDrive;
			float topSpeed = maxRpm * kmhPerRpm / ratio;
			chart[i * 2] = new CarCalculator.RpmSpeed(previousSpeed * ratio / kmhPerRpm, previousSpeed);
			chart[i * 2 + 1] = new CarCalculator.RpmSpeed(maxRpm, topSpeed);
			previousSpeed = topSpeed;
		}
		return chart;
	}
}
