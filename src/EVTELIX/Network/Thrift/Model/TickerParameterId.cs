/*
 * Gives the one ticker parameter identifier the explicit value one.
 */
namespace EVTELIX.Network.Thrift.Model {
  public enum TickerParameterId {
    TEAM_NAME = 1,
  }
}
