/*
 * Numbers each race track kind with explicit values starting at one.
 */
namespace EVTELIX.Network.Thrift.Model {
  public enum RaceTrackType {
    TOWN = 1,
    DRAG_STRIP = 2,
    HIGH_WAY = 3,
    BRIDGE = 4,
    DRAG_STRIP_NIGHT = 5,
    XMAS = 6,
    SALT_LAKE = 7,
  }
}
