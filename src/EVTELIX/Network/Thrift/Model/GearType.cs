namespace EVTELIX.Network.Thrift.Model {
  public enum GearType {
    GEAR_RWD = 0,
    GEAR_FWD = 1,
    GEAR_AWD = 2,
    GEAR_4WD = 3,
  }
}
