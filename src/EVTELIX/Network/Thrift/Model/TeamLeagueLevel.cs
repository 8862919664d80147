namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// ONE is 0, so a default value of this type is ONE, and each level's number is one less than its
  /// name.
  /// </summary>
  public enum TeamLeagueLevel {
    ONE = 0,
    TWO = 1,
    THREE = 2,
  }
}
