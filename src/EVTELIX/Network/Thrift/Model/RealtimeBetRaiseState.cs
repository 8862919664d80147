namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// RealtimeBetStatus casts the raw i32 into this type without a range check.
  /// </summary>
  public enum RealtimeBetRaiseState {
    RAISE_POSSIBLE = 0,
    PLAYER_HAS_NO_MONEY = 1,
    OPPONENT_HAS_NO_MONEY = 2,
  }
}
