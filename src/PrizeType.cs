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
	DISCARDED,
	// An underground prize card's face: closed, open to pick, being opened, opened.
	BACK,
	OPEN,
	OPEN_STOPED,
	OPENED
}
