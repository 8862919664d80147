/*
 * Carries three numbers for a blueprint-creation request, a profile version, a car version and a
 * car ID, and converts them to and from a Thrift protocol. All three are value types, so the
 * __isset flags alone decide which are written, compared, hashed and printed. The setters raise
 * those flags, and Read fills the object through them.
 */
using System;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewMechanicCreateBlueprintRequest : TBase, TAbstractBase
  {
    private int _profileVersion;
    private long _playerCarVersion;
    private long _playerCarId;

    /// <summary>
    /// An unset field reads as 0, yet it differs from an explicit 0. The explicit value is written,
    /// and it makes Equals return false against an instance where that field was never set.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool playerCarVersion;
      public bool playerCarId;
    }

    public CrewMechanicCreateBlueprintRequest() {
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

    public long PlayerCarVersion {
      get {
        return _playerCarVersion;
      }
      set {
        __isset.playerCarVersion = true;
        this._playerCarVersion = value;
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


    public Isset __isset;

    /// <summary>
    /// Loops over field headers until Stop. ID 1 must be I32 and IDs 2 and 3 must be I64; otherwise
    /// the value is skipped. Fields absent from the input keep their previous values and flags.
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
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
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
    /// Example: with only PlayerCarId set to 42, the output is the struct begin, one field header
    /// (ID 3, I64), the value 42, then the Stop marker. profileVersion and playerCarVersion are
    /// left out entirely.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicCreateBlueprintRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarVersion) {
        field.Name = "playerCarVersion";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarVersion);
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CrewMechanicCreateBlueprintRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarVersion == other.__isset.playerCarVersion) && ((!__isset.playerCarVersion) || (System.Object.Equals(PlayerCarVersion, other.PlayerCarVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
    }

    /// <summary>
    /// Combines the three fields in ID order as hash*397 XOR part, with 0 for an unflagged field.
    /// Example: with only ProfileVersion set to 7, the steps give 7, then 2779, then 1103263.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      hash = (hash * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
      hash = (hash * 397) ^ (!__isset.playerCarVersion ? 0 : PlayerCarVersion.GetHashCode());
      hash = (hash * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
      return hash;
    }

    /// <summary>
    /// Lists only flagged fields as "Name: value", with ", " between them, wrapped in the type name
    /// and parentheses; with none flagged the parentheses are empty.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CrewMechanicCreateBlueprintRequest(");
      bool __first = true;
      if(__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if(__isset.playerCarVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarVersion: ");
        __sb.Append(PlayerCarVersion);
      }
      if(__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
