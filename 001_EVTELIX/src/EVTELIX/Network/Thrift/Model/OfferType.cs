namespace EVTELIX.Network.Thrift.Model {
  public enum OfferType {
    CAR = 0,
    CAREER = 1,
  }
}
