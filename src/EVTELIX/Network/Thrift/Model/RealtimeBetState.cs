namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// RealtimeBetStatus.Read casts any received i32 here, whether listed or not.
  /// </summary>
  public enum RealtimeBetState {
    PLAYER_TURN = 0,
    PLAYER_TURN_OPPONENT_RAISED = 1,
    OPPONENT_TURN = 2,
    PLAYER_FOLDED = 3,
    OPPONENT_FOLDED = 4,
    START_RACE = 5,
  }
}
