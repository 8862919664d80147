/*
 * Two plain enums, paint details and race stage sequences, each numbered from zero in the order
 * declared.
 */
namespace EVTELIX.Network.Thrift.Model
{
	public enum PaintDetail
	{
		DOORS,
		FRONT_BUMPER,
		REAR_BUMPER,
		HOOD,
		MAIN,
		MIRRORS,
		SPOILER,
		TOP,
		TRUNK,
		ALL
	}
	public enum RaceStageSequence
	{
		LOSS_TO_FIRST,
		LOSS_TO_PREVIOUS,
		WIN_TO_NEXT,
		LOSS_TO_NEXT
	}
}
