/*
 * Holds six fields as a Thrift struct: a 64-bit integer, two byte arrays and three 32-bit
 * integers, each paired with an __isset flag that its setter raises. Read fills the fields through
 * those setters from a protocol stream. Write sends back only flagged fields and skips byte arrays
 * that are null. Equals, GetHashCode and ToString check the flags first, so an unset field doesn't
 * affect comparison, hashing or printing.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public partial class ClientStateData : TBase
  {
    private long _userId;
    private byte[] _sessionId;
    private int _sessionSequence;
    private int _timeSessionCreated;
    private int _timeSessionLastUsed;
    private byte[] _channelSecret;

    /// <summary>
    /// Setting any property, even to its current or default value, marks it as present.
    /// </summary>
    public long UserId
    {
      get
      {
        return _userId;
      }
      set
      {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public byte[] SessionId
    {
      get
      {
        return _sessionId;
      }
      set
      {
        __isset.sessionId = true;
        this._sessionId = value;
      }
    }

    public int SessionSequence
    {
      get
      {
        return _sessionSequence;
      }
      set
      {
        __isset.sessionSequence = true;
        this._sessionSequence = value;
      }
    }

    public int TimeSessionCreated
    {
      get
      {
        return _timeSessionCreated;
      }
      set
      {
        __isset.timeSessionCreated = true;
        this._timeSessionCreated = value;
      }
    }

    public int TimeSessionLastUsed
    {
      get
      {
        return _timeSessionLastUsed;
      }
      set
      {
        __isset.timeSessionLastUsed = true;
        this._timeSessionLastUsed = value;
      }
    }

    public byte[] ChannelSecret
    {
      get
      {
        return _channelSecret;
      }
      set
      {
        __isset.channelSecret = true;
        this._channelSecret = value;
      }
    }


    /// <summary>
    /// Tracks, per field, whether a value was assigned. Defaults such as 0 are still written when
    /// their flag is set; null arrays are the exception.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool userId;
      public bool sessionId;
      public bool sessionSequence;
      public bool timeSessionCreated;
      public bool timeSessionLastUsed;
      public bool channelSecret;
    }

    public ClientStateData() {
    }

    /// <summary>
    /// Reads fields in whatever order they arrive until Stop. A wrong wire type is skipped and
    /// leaves the property and its flag unchanged. Nothing is reset first, so fields missing from
    /// the stream keep any earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // UserId must arrive as I64; a 32-bit encoding of the same number is skipped, not
            // widened.
            if (field.Type == TType.I64) {
              UserId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Binary data travels under Thrift's String wire type, which is why ReadBinary sits
            // behind a String check.
            if (field.Type == TType.String) {
              SessionId = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              SessionSequence = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              TimeSessionCreated = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              TimeSessionLastUsed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              ChannelSecret = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 6 are skipped, so the struct can be read from streams carrying extra
          // fields.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields in ID order, 1 to 6, each only when flagged. The byte arrays must also be
    /// non-null; the value-type fields have no null case.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ClientStateData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.userId) {
        field.Name = "userId";
        field.Type = TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(UserId);
        oprot.WriteFieldEnd();
      }
      // A SessionId set to null keeps its flag but is not written, so a write-then-read round trip
      // loses the flag.
      if (SessionId != null) {
        if (__isset.sessionId) {
          field.Name = "sessionId";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(SessionId);
          oprot.WriteFieldEnd();
        }
      }
      if (__isset.sessionSequence) {
        field.Name = "sessionSequence";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SessionSequence);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeSessionCreated) {
        field.Name = "timeSessionCreated";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TimeSessionCreated);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeSessionLastUsed) {
        field.Name = "timeSessionLastUsed";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TimeSessionLastUsed);
        oprot.WriteFieldEnd();
      }
      if (ChannelSecret != null) {
        if (__isset.channelSecret) {
          field.Name = "channelSecret";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(ChannelSecret);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both objects must agree on each flag, and set fields must match through Object.Equals. Unset
    /// fields are ignored whatever they hold.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as ClientStateData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
        && ((__isset.sessionId == other.__isset.sessionId) && ((!__isset.sessionId) || (System.Object.Equals(SessionId, other.SessionId))))
        && ((__isset.sessionSequence == other.__isset.sessionSequence) && ((!__isset.sessionSequence) || (System.Object.Equals(SessionSequence, other.SessionSequence))))
        && ((__isset.timeSessionCreated == other.__isset.timeSessionCreated) && ((!__isset.timeSessionCreated) || (System.Object.Equals(TimeSessionCreated, other.TimeSessionCreated))))
        && ((__isset.timeSessionLastUsed == other.__isset.timeSessionLastUsed) && ((!__isset.timeSessionLastUsed) || (System.Object.Equals(TimeSessionLastUsed, other.TimeSessionLastUsed))))
        && ((__isset.channelSecret == other.__isset.channelSecret) && ((!__isset.channelSecret) || (System.Object.Equals(ChannelSecret, other.ChannelSecret))));
    }

    /// <summary>
    /// Combines fields in ID order by multiplying by 397 and xoring, unchecked so overflow wraps.
    /// With UserId = 1 and SessionSequence = 2 set and the rest unset, the steps are 1, then 1*397
    /// = 397, then 397*397 ^ 2 = 157609 ^ 2 = 157611, then three more multiplications by 397 that
    /// wrap in int.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // long.GetHashCode xors the two 32-bit halves together, so small non-negative user IDs
        // hash to themselves.
        hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.sessionId) ? 0 : SessionId.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.sessionSequence) ? 0 : SessionSequence.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.timeSessionCreated) ? 0 : TimeSessionCreated.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.timeSessionLastUsed) ? 0 : TimeSessionLastUsed.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.channelSecret) ? 0 : ChannelSecret.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Prints flagged fields in ID order and leaves out null byte arrays; __first inserts commas
    /// only between entries.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("ClientStateData(");
      bool __first = true;
      if (__isset.userId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UserId: ");
        __sb.Append(UserId);
      }
      if (SessionId != null && __isset.sessionId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SessionId: ");
        __sb.Append(SessionId);
      }
      if (__isset.sessionSequence) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SessionSequence: ");
        __sb.Append(SessionSequence);
      }
      if (__isset.timeSessionCreated) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeSessionCreated: ");
        __sb.Append(TimeSessionCreated);
      }
      if (__isset.timeSessionLastUsed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeSessionLastUsed: ");
        __sb.Append(TimeSessionLastUsed);
      }
      if (ChannelSecret != null && __isset.channelSecret) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChannelSecret: ");
        __sb.Append(ChannelSecret);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
