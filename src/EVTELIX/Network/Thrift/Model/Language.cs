namespace EVTELIX.Network.Thrift.Model {
  public enum Language {
    English = 0,
    German = 1,
  }
}
