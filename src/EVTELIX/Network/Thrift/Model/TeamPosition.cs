namespace EVTELIX.Network.Thrift.Model {
  public enum TeamPosition {
    LEADER = 0,
    MEMBER = 1,
    CANDIDATE = 2,
  }
}
