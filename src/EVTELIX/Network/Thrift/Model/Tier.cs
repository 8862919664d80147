namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// STREET is 0, so an unassigned Tier reads as STREET.
  /// </summary>
  public enum Tier {
    STREET = 0,
    RACE = 1,
  }
}
