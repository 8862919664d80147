using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Unit conversions for the car's figures (the model keeps kW, N·m, kg and km/h; imperial
/// players see hp, lb·ft, lbs and mph) and the torque curve as the upgrade chart shows it.
/// </summary>
public static class CarCalculator
{
	public const float HP_PER_KW = 1.34102f;

	public const float LBFT_PER_NM = 0.737562f;

	public const float LBS_PER_KG = 2.20462f;

	public const float MPH_PER_KMH = 0.621371f;

	/// <summary>
	/// A point of the tuning chart: engine rpm and the road speed it gives in a gear.
	/// </summary>
	public struct RpmSpeed
	{
		public float rpm;

		public float SpeedKmh;

		public float Rpm => rpm;

		public float SpeedMph => KMHtoMPH(SpeedKmh);

		public RpmSpeed(float rpm, float speedKmh)
		{
			this.rpm = rpm;
			SpeedKmh = speedKmh;
		}
	}

	public static float KWtoHP(float kw)
	{
		return kw * HP_PER_KW;
	}

	public static float NMtoLBFT(float nm)
	{
		return nm * LBFT_PER_NM;
	}

	public static float KGtoLBS(float kg)
	{
		return kg * LBS_PER_KG;
	}

	public static float KMHtoMPH(float kmh)
	{
		return kmh * MPH_PER_KMH;
	}

	/// <summary>
	/// The same rpm points with the torque in the player's units (lb·ft unless metric), as a new
	/// list, so the car's own curve is left as it is. Null gives null.
	/// </summary>
	public static List<TorqueCurveSample> ConvertTorqueCurveForView(List<TorqueCurveSample> curve)
	{
		if (curve == null)
			return null;
		var view = new List<TorqueCurveSample>(curve.Count);
		foreach (var sample in curve)
		{
			view.Add(new TorqueCurveSample
			{
				Rpm = sample.Rpm,
				Torque = Options.IsMetric ? sample.Torque : (short)Mathf.RoundToInt(NMtoLBFT(sample.Torque)),
			});
		}
		return view;
	}
}
