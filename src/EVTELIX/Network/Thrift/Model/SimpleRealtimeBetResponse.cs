/*
 * Carries a realtime bet result, consisting of an error code plus optional profile, cars and bet
 * status sub-structures, and reads or writes it on a Thrift protocol. Each setter flags its field
 * in __isset, and Write, Equals, GetHashCode and ToString consult those flags. The three struct
 * fields must also be non-null before they are written or printed. Read hands each nested struct
 * to that struct's own Read on the same protocol, so the inner struct consumes its fields and its
 * Stop marker before this loop continues.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class SimpleRealtimeBetResponse : TBase
{
    private ResponseError _error;
    private Profile _profile;
    private PlayerCars _playerCars;
    private RealtimeBetStatus _betStatus;

    /// <summary>
    /// There is one flag per property, and the property's setter raises it. A field whose flag is
    /// false is treated as absent, both on the wire and in comparisons.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
      public bool playerCars;
      public bool betStatus;
    }

    public SimpleRealtimeBetResponse() {
    }

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public Profile Profile
    {
      get
      {
        return _profile;
      }
      set
      {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public PlayerCars PlayerCars
    {
      get
      {
        return _playerCars;
      }
      set
      {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }

    public RealtimeBetStatus BetStatus
    {
      get
      {
        return _betStatus;
      }
      set
      {
        __isset.betStatus = true;
        this._betStatus = value;
      }
    }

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
              // Error travels as a 32-bit integer and is cast to ResponseError; the cast keeps
              // numbers that match no declared member.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              // A fresh Profile is assigned before reading, which marks profile as set, and its
              // Read consumes the nested struct up to its own Stop marker. Fields 3 and 4 follow
              // the same pattern.
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              BetStatus = new RealtimeBetStatus();
              BetStatus.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, so a response that carries extra fields still
          // parses.
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SimpleRealtimeBetResponse");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      // Error is written whenever its flag is set, even if it holds the enum's default value,
      // because as a value type it has no null check.
      if (__isset.error) {
        field.Name = "error";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // A struct field must be both non-null and flagged to be written. Setting Profile to null
      // marks it as set, but Write still leaves it out of the stream.
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (BetStatus != null && __isset.betStatus) {
        field.Name = "betStatus";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        BetStatus.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SimpleRealtimeBetResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Nested structs are compared through Object.Equals, which calls the nested type's own
      // Equals when both sides are non-null. Fields that are unset on both sides never take part
      // in the comparison.
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (global::System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (global::System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (global::System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.betStatus == other.__isset.betStatus) && ((!__isset.betStatus) || (global::System.Object.Equals(BetStatus, other.BetStatus))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Uses the same multiply-by-397-and-XOR scheme as the request types. Unset fields add 0,
        // so a response with no fields set hashes to 0.
        hashcode = (hashcode * 397) ^ (__isset.error ? Error.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.profile ? Profile.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerCars ? PlayerCars.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.betStatus ? BetStatus.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      var sb = new TStringBuilder("SimpleRealtimeBetResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Error: ");
        sb.Append(Error);
      }
      // Like Write, this skips a struct field that is flagged but null, so the printed text does
      // not show it.
      if (Profile != null && __isset.profile) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Profile: ");
        sb.Append(Profile == null ? "<null>" : Profile.ToString());
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("PlayerCars: ");
        sb.Append(PlayerCars == null ? "<null>" : PlayerCars.ToString());
      }
      if (BetStatus != null && __isset.betStatus) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("BetStatus: ");
        sb.Append(BetStatus == null ? "<null>" : BetStatus.ToString());
      }
      sb.Append(")");
      return sb.ToString();
    }

  }

}
