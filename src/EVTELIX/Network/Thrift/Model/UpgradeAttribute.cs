namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These numbers are what travel on the wire. Renumbering or reusing one breaks decoding with
  /// existing peers.
  /// </summary>
  public enum UpgradeAttribute {
    DURABILITY = 0,
    GRIP = 1,
    HORSE_POWER = 2,
    NITRO_DURATION = 3,
    NITRO_TORQUE = 4,
    POWER = 5,
    SHIFT_TIME = 6,
    TORQUE = 7,
    WEIGHT = 8,
  }
}
