/// <summary>
/// The kind of change a customization action makes to the car.
/// </summary>
public enum ActionType
{
	Tint,
	StockPaint,
	CustomPaint,
	CustomParts,
	Rims,
	Decals,
	Underglow
}
