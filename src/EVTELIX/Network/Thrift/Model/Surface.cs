namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// ASPHALT is 0, so default(Surface) is ASPHALT.
  /// </summary>
  public enum Surface {
    ASPHALT = 0,
    WET_ASPHALT = 1,
  }
}
