namespace EVTELIX.Network.Thrift.Model {
  public enum GearboxTuningPreset {
    A_1 = 0,
    A_1_2 = 1,
    A_1_4 = 2,
    A_1_8 = 3,
    B_1 = 4,
    B_1_2 = 5,
    B_1_4 = 6,
    B_1_8 = 7,
    TEST = 8,
  }
}
