/*
 * Carries the four integer fields of a team event registration request and maps them to and from a
 * Thrift protocol: an event ID, a profile version, a player car ID and a player car version. All
 * fields are value types, so the __isset flags, raised by the setters and by Read, are the only
 * record of whether a field was supplied or simply holds its default zero. Write and ToString emit
 * only flagged fields. Equals and GetHashCode compare and mix only flagged fields.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]  
  public class TeamEventRegisterV2Request : TBase
  {
    private int _eventId;

    private int _profileVersion;

    /// <summary>
    /// 64-bit; Read accepts it only when the wire type is I64, and Write always sends it as I64.
    /// </summary>
    private long _playerCarId;

    private long _playerCarVersion;

    /// <summary>
    /// Because 0 is a valid value for every field here, these flags are what separate an explicit
    /// zero from an omitted field. Assigning 0 through a setter still raises the flag, so Write
    /// sends the 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool eventId;
      public bool profileVersion;
      public bool playerCarId;
      public bool playerCarVersion;
    }

    public TeamEventRegisterV2Request() {
    }

    public int EventId {
      get { 
        return _eventId;
      }
      set {
        __isset.eventId = true;
        this._eventId = value;
      }
    }

    public int ProfileVersion {
      get { 
        return _profileVersion;
      }
      set {
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public long PlayerCarId {
      get { 
        return _playerCarId;
      }
      set {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public long PlayerCarVersion {
      get { 
        return _playerCarVersion;
      }
      set {
        __isset.playerCarVersion = true;
        this._playerCarVersion = value;
      }
    }

    /// <summary>
    /// Loops until the Stop marker, assigning through the setters so that each field received
    /// raises its flag. Unknown IDs and mismatched wire types are skipped rather than rejected.
    /// Fields not present in the stream keep any values the object already held.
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
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // The type check is exact: a value sent as I32 under ID 3 is skipped, not widened, and
            // PlayerCarId stays unset.
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              PlayerCarVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in ID order, followed by the Stop marker. With no flags set, the
    /// output is an empty struct that Read turns back into an object with all flags false.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TeamEventRegisterV2Request");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.eventId) {
        field.Name = "eventId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EventId);
        oprot.WriteFieldEnd();
      }
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarVersion) {
        field.Name = "playerCarVersion";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarVersion);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Object.Equals on boxed ints and longs compares their values. An unset field on both sides
    /// counts as a match whatever value it holds, while a field set on only one side makes the
    /// objects unequal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TeamEventRegisterV2Request;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))      && ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))      && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))      && ((__isset.playerCarVersion == other.__isset.playerCarVersion) && ((!__isset.playerCarVersion) || (System.Object.Equals(PlayerCarVersion, other.PlayerCarVersion))));
    }

    /// <summary>
    /// Example: with only EventId = 7 set, the steps give 7, then 7*397 = 2779, then 2779*397 =
    /// 1103263, then 1103263*397 = 437995411, because each unset field contributes 0 but is still
    /// multiplied through.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? 0 : (EventId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? 0 : (ProfileVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : (PlayerCarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarVersion) ? 0 : (PlayerCarVersion.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// With EventId = 7 and PlayerCarId = 12 set, the output is
    /// "TeamEventRegisterV2Request(EventId: 7, PlayerCarId: 12)"; the __first flag keeps the
    /// separator off the first entry.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TeamEventRegisterV2Request(");
      bool __first = true;
      if (__isset.eventId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventId: ");
        __sb.Append(EventId);
      }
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
      if (__isset.playerCarVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarVersion: ");
        __sb.Append(PlayerCarVersion);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
