/// <summary>
/// NONE is 0, so an unset PrizeType reads as NONE.
/// </summary>
internal enum PrizeType
{
	NONE,
	BLUEPRINT,
	IMPROVER,
	CONSUMABLE,
	BOOSTER,
	DISCARDED
}
