/*
 * Lists road surface kinds; ASPHALT is the only member, with value 0.
 */
namespace EVTELIX.Network.Thrift.Model
{
  public enum RoadSurfaceType
  {
    ASPHALT,
  }
}
