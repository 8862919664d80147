namespace EVTELIX.Network.Thrift.Model {
  /// <summary>Offers paid for by watching a video ad.</summary>
  public enum VideoOfferType {
    FREE_ENGINE_REPAIR = 0,
  }
}
