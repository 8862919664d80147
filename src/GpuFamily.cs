/// <summary>
/// The GPU vendors GpuInfo tells apart by the device's renderer name; UNKNOWN for any other.
/// </summary>
public enum GpuFamily
{
	UNKNOWN,
	ADRENO,
	TEGRA,
	MALI,
	POWERVR
}
