/// <summary>
/// What a moment of a drag run recorded in the statistics is: the launch, a gear change or the
/// nitro.
/// </summary>
public enum SwitchType
{
	START,
	GEAR,
	NITRO,
}
