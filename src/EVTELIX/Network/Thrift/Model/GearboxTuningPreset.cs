namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// The numbers are explicit, so renumbering changes which name a stored int casts to.
  /// </summary>
  public enum GearboxTuningPreset {
    TEST = 0,
    A_1_8 = 1,
    B_1_8 = 2,
    A_1_4 = 3,
    B_1_4 = 4,
    A_1_2 = 5,
    B_1_2 = 6,
    A_1 = 7,
    B_1 = 8,
  }
}
