namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Members carry explicit numbers, so inserting a level must not renumber existing ones.
  /// </summary>
  public enum CarClassLevel {
    D = 0,
    D_C = 1,
    C = 2,
    B = 3,
    B_B1 = 4,
    B1 = 5,
    A_A1 = 6,
    A_A1_S = 7,
    S1 = 8,
  }
}
