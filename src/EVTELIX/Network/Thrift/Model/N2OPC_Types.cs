using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Part variant
  /// </summary>
  public enum CarPartVariant
  {
    /// <summary>
    /// Values travel as integers over Thrift, so every number must match the server's definition.
    /// </summary>
    A = 0,
    B = 1,
    C = 2,
    D = 3,
    E = 4,
    F = 5,
    G = 6,
    H = 7,
    I = 8,
    J = 9,
    K = 10,
    L = 11,
    M = 12,
    N = 13,
    O = 14,
    P = 15,
    Q = 16,
    R = 17,
    S = 18,
    T = 19,
    U = 20,
    V = 21,
    W = 22,
    X = 23,
    Y = 24,
    Z = 25,
  }

  /// <summary>
  /// Values start at 1. A default-valued field (0) matches none of these members.
  /// </summary>
  public enum MailServiceError
  {
    /// <summary>
    /// MAILBOX_FULL
    /// </summary>
    MAILBOX_FULL = 1,
    /// <summary>
    /// MAX_HEADER_SIZE_EXCEEDED
    /// </summary>
    MAX_HEADER_SIZE_EXCEEDED = 2,
    /// <summary>
    /// MAX_BODY_SIZE_EXCEEDED
    /// </summary>
    MAX_BODY_SIZE_EXCEEDED = 3,
    /// <summary>
    /// DAILY_SENDING_QUOTA_EXCEEDED
    /// </summary>
    DAILY_SENDING_QUOTA_EXCEEDED = 4,
    /// <summary>
    /// MAIL_ADDRESS_WRONG
    /// </summary>
    MAIL_ADDRESS_WRONG = 5,
    /// <summary>
    /// MAIL_TYPE_WRONG
    /// </summary>
    MAIL_TYPE_WRONG = 6,
  }

}
