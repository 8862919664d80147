/// <summary>
/// The GPU generations GpuInfo tells apart within a family, oldest first in each family.
/// </summary>
public enum GpuSeries
{
	Unknown,
	Adreno_2xx,
	Adreno_3xx,
	Adreno_4xx,
	Adreno_new,
	Tegra_2,
	Tegra_3,
	Tegra_4,
	Mali_Utgard,
	Mali_Midgard,
	PowerVR_5,
	PowerVR_5_XT,
	PowerVR_6
}
