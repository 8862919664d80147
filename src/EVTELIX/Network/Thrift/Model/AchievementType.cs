namespace EVTELIX.Network.Thrift.Model {
  public enum AchievementType {
    CAR_EACH_CLASS_OF_PRO = 0,
    CAR_EACH_CLASS_OF_RACE = 1,
    CAR_EACH_CLASS_OF_STREET = 2,
    CAR_FIRST_OF_BRAND = 3,
    SCORE_POINTS = 4,
  }
}
