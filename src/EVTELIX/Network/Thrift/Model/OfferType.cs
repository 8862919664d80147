namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// This is sent as its integer value, so keep the numbers stable.
  /// </summary>
  public enum OfferType {
    CAR = 0,
    CAREER = 1,
    OFFER_PREMIUM = 2,
  }
}
