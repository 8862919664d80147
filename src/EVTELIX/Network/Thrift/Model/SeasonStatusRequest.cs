/*
 * Carries four optional numeric values in a Thrift struct and moves them to and from a Thrift
 * protocol. Each property setter raises a matching flag in __isset. Write, Equals, GetHashCode and
 * ToString all consult those flags, so a value never assigned is left off the wire, ignored when
 * comparing and hashing, and not printed. Read walks the incoming fields by ID until the Stop
 * marker and assigns through the setters, so every decoded field is flagged as well. No member
 * here clears a flag once it is set.
 */
using System;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class SeasonStatusRequest : TBase
  {
    private int _profileVersion;
    private long _playerCarId;
    private long _playerCarsVersion;
    private long _seasonLastModified;

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      // Assigning any value sets the flag, including 0. After ProfileVersion = 0, field 1 is
      // written, whereas a fresh instance holds the same 0 but writes nothing.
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

    public long SeasonLastModified
    {
      get
      {
        return _seasonLastModified;
      }
      set
      {
        __isset.seasonLastModified = true;
        this._seasonLastModified = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so every flag starts false and callers can set or clear flags
    /// directly without going through the setters.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool profileVersion;
      public bool playerCarId;
      public bool playerCarsVersion;
      public bool seasonLastModified;
    }

    /// <summary>
    /// A new instance has no flags set, so Write emits only the stop marker.
    /// </summary>
    public SeasonStatusRequest() {
    }

    /// <summary>
    /// Flags and values already present are not reset. Reading into a reused instance keeps earlier
    /// values for any field the input lacks.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID that arrives with an unexpected wire type is skipped rather than treated
            // as an error, and the property stays unset.
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              PlayerCarsVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              SeasonLastModified = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields with IDs other than 1 through 4 are consumed and discarded, so reading stays
          // aligned with the stream.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, including skipped ones, to keep the protocol's
        // begin/end calls paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SeasonStatusRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused and overwritten for each field written. Fields go out in ID order 1
      // to 4.
      TField field = new TField();
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarsVersion) {
        field.Name = "playerCarsVersion";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarsVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.seasonLastModified) {
        field.Name = "seasonLastModified";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(SeasonLastModified);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read, so it must follow the last field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Instances are equal only if the same flags are set and every flagged value matches. Values
    /// behind unset flags are ignored, so two instances can be equal even if their backing fields
    /// differ.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as SeasonStatusRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
        && ((__isset.seasonLastModified == other.__isset.seasonLastModified) && ((!__isset.seasonLastModified) || (System.Object.Equals(SeasonLastModified, other.SeasonLastModified))));
    }

    /// <summary>
    /// Unset fields contribute 0, which keeps the hash consistent with Equals. For example, with
    /// only ProfileVersion = 5 set, the steps give 5, then 1985, then 788045, then 312853865.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.seasonLastModified ? 0 : SeasonLastModified.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Only flagged fields are printed, and __first suppresses the leading separator. With only
    /// PlayerCarId = 7 set, the result is "SeasonStatusResponse(PlayerCarId: 7)"... correction:
    /// "SeasonStatusRequest(PlayerCarId: 7)".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("SeasonStatusRequest(");
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if (__isset.playerCarsVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarsVersion: ");
        __sb.Append(PlayerCarsVersion);
      }
      if (__isset.seasonLastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SeasonLastModified: ");
        __sb.Append(SeasonLastModified);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
