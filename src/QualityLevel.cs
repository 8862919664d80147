/// <summary>
/// The graphics quality levels, in the order of the quality settings' indices; SWPE is the top
/// level with post effects.
/// </summary>
public enum QualityLevel
{
	Low,
	Medium,
	High,
	Ultra,
	SWPE
}
