using UnityEngine;

/// <summary>
/// Picks the graphics quality level for the device from its GPU (GpuInfo), and where the GPU is
/// not in the table, from its graphics API and memory. A level the player chose in the settings
/// is kept unless the detection is forced.
/// </summary>
public class GPUQualitySettings
{
	public void DetectQualitySettings(bool force)
	{
		if (!force && Options.IsQualityLevelSettedByPlayer)
		{
			return;
		}
		QualityLevel level = DetectQualityLevel();
		Log.ReleaseInfo("Detected quality level: " + level);
		Options.QualityLevelIndex = (int)level;
		QualitySettings.SetQualityLevel((int)level, true);
	}

	public QualityLevel DetectQualityLevel()
	{
		if (GpuInfo.UnsupportedModel())
		{
			return QualityLevel.Low;
		}
		switch (GpuInfo.instance.series)
		{
			case GpuSeries.Adreno_2xx:
			case GpuSeries.Tegra_2:
			case GpuSeries.Mali_Utgard:
			case GpuSeries.PowerVR_5:
				return QualityLevel.Low;
			case GpuSeries.Adreno_3xx:
			case GpuSeries.Tegra_3:
			case GpuSeries.PowerVR_5_XT:
				return QualityLevel.Medium;
			case GpuSeries.Adreno_4xx:
			case GpuSeries.Tegra_4:
			case GpuSeries.Mali_Midgard:
			case GpuSeries.PowerVR_6:
				return QualityLevel.High;
			case GpuSeries.Adreno_new:
				return QualityLevel.Ultra;
		}
		// A GPU the table lacks: a desktop graphics API goes high, else the memory decides.
		if (GpuInfo.isMetalApi || GpuInfo.isDX11Api)
		{
			return QualityLevel.High;
		}
		int memory = SystemInfo.systemMemorySize;
		if (memory >= 6144)
		{
			return QualityLevel.High;
		}
		return memory >= 3072 ? QualityLevel.Medium : QualityLevel.Low;
	}
}
