namespace EVTELIX.Network.Thrift.Model {
  public enum PrizeCardType {
    BLUE_CARD = 0,
    YELLOW_CARD = 1,
    BLACK_CARD = 2,
  }
}
