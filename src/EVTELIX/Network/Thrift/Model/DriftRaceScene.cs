/*
 * Names the road layer and barrel tag used to classify car collisions.
 */
namespace EVTELIX.Network.Thrift.Model
{
    public class DriftRaceScene
    {
        public const string ROAD_LAYER_NAME = "Road";
        public const string BARREL_TAG = "DriftRace_Barrel";
    }
}
