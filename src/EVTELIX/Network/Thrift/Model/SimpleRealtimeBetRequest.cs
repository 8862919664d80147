/*
 * Holds the five values of a realtime bet request and converts them to and from a Thrift protocol
 * stream. Each property setter raises a matching flag in __isset. Those flags, not the stored
 * values, decide which fields Write emits, which fields Equals and GetHashCode consider, and which
 * fields ToString prints. Read fills the object through the same setters, so a field is marked as
 * set only when it arrives with its expected wire type. Field IDs 1 to 5 bind each property to its
 * slot on the wire, and both sides must use the same numbering.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class SimpleRealtimeBetRequest : TBase
{
    private int _profileVersion;
    private long _playerCarId;
    private long _playerCarsVersion;
    private string _token;
    private RealtimeBetRequestType _type;

    /// <summary>
    /// Tracks which properties have been assigned; a property that was never assigned keeps its
    /// default value and is treated as absent. Assigning a default such as 0 or null through a
    /// setter still marks that field as set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool playerCarId;
      public bool playerCarsVersion;
      public bool token;
      public bool type;
    }

    public SimpleRealtimeBetRequest() {
    }

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      set
      {
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public long PlayerCarId
    {
      get
      {
        return _playerCarId;
      }
      set
      {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public long PlayerCarsVersion
    {
      get
      {
        return _playerCarsVersion;
      }
      set
      {
        __isset.playerCarsVersion = true;
        this._playerCarsVersion = value;
      }
    }

    public string Token
    {
      get
      {
        return _token;
      }
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    public RealtimeBetRequestType Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    /// <summary>
    /// Reads field headers until the Stop marker. Each known ID that arrives with the expected type
    /// is stored through its setter; a mismatched type or an unknown ID is skipped with
    /// TProtocolUtil.Skip, so the stream stays aligned on the next header. Fields that do not
    /// arrive keep whatever value and flag the object already had.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              PlayerCarsVersion = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Token = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // The 32-bit integer is cast straight to RealtimeBetRequestType, and a C# enum cast
            // accepts numbers that match no declared member, so such a value still lands in Type.
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              Type = (RealtimeBetRequestType)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd has to follow every handled or skipped field so the protocol can move on to
        // the next field header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SimpleRealtimeBetRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field, with its name, type and ID overwritten
      // before each WriteFieldBegin.
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarsVersion) {
        field.Name = "playerCarsVersion";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarsVersion);
        oprot.WriteFieldEnd();
      }
      // Token is written only when it is both flagged and non-null, so a Token explicitly set to
      // null is left out of the stream.
      if (Token != null && __isset.token) {
        field.Name = "token";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the field list, and the reading side's loop depends on it to end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SimpleRealtimeBetRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // A field matches when both objects agree on whether it is set and, if it is set, on its
      // value; unset fields are ignored. For example, two requests that each set only
      // ProfileVersion = 3 are equal, but if one of them also sets Token they are not.
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (global::System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (global::System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (global::System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
        && ((__isset.token == other.__isset.token) && ((!__isset.token) || (global::System.Object.Equals(Token, other.Token))))
        && ((__isset.type == other.__isset.type) && ((!__isset.type) || (global::System.Object.Equals(Type, other.Type))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Each step multiplies the running value by 397 in unchecked arithmetic, so overflow wraps
        // instead of throwing, then XORs in the field's hash, or 0 when the field is unset. With
        // only ProfileVersion = 5 set, the value is 5 after this line and 5 * 397 = 1985 after the
        // next.
        hashcode = (hashcode * 397) ^ (__isset.profileVersion ? ProfileVersion.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerCarId ? PlayerCarId.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerCarsVersion ? PlayerCarsVersion.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.token ? Token.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.type ? Type.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      var sb = new TStringBuilder("SimpleRealtimeBetRequest(");
      // __first suppresses the separator before the first printed field, giving output such as
      // SimpleRealtimeBetRequest(ProfileVersion: 5, PlayerCarId: 7).
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("ProfileVersion: ");
        sb.Append(ProfileVersion);
      }
      if (__isset.playerCarId) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("PlayerCarId: ");
        sb.Append(PlayerCarId);
      }
      if (__isset.playerCarsVersion) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("PlayerCarsVersion: ");
        sb.Append(PlayerCarsVersion);
      }
      if (Token != null && __isset.token) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Token: ");
        sb.Append(Token);
      }
      if (__isset.type) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Type: ");
        sb.Append(Type);
      }
      sb.Append(")");
      return sb.ToString();
    }

  }

}
