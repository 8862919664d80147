/*
 * Carries a request with a profile version, a car id, a league id and a 64-bit player cars
 * version. It is encoded to and decoded from the Thrift wire format. Each setter marks its field
 * in __isset, and that flag decides whether Write, Equals, GetHashCode and ToString consider the
 * field. LeagueId must also be non-null to be written or printed. Read assigns through the
 * setters, so fields received on the wire are flagged and missing ones keep their defaults.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Request structure to I want my prize function
  /// </summary>
  [Serializable]
  public class RealtimeLeagueIWantMyPrizeRequest : TBase
  {
    /// <summary>
    /// Backing fields; only the property setters flag them for serialization.
    /// </summary>
    private int _profileVersion;
    private int _carId;
    private string _leagueId;
    private long _playerCarsVersion;

    /// <summary>
    /// All four fields start unset, so a request written without assigning anything carries only
    /// the stop marker.
    /// </summary>
    public RealtimeLeagueIWantMyPrizeRequest() {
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

    public int CarId
    {
      get
      {
        return _carId;
      }
      set
      {
        __isset.carId = true;
        this._carId = value;
      }
    }

    public string LeagueId
    {
      get
      {
        return _leagueId;
      }
      set
      {
        // Assigning null still sets the flag. Write then omits the field, but Equals still counts
        // it as set.
        __isset.leagueId = true;
        this._leagueId = value;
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool carId;
      public bool leagueId;
      public bool playerCarsVersion;
    }

    /// <summary>
    /// Reads fields until the stop marker. A field whose wire type differs from the declared one,
    /// or whose ID is unknown, is skipped and stays unset.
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
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CarId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              LeagueId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 is accepted only as a 64-bit integer. An I32 value sent under this ID is
            // skipped, so PlayerCarsVersion stays unset and reads as 0.
            if (field.Type == TType.I64) {
              PlayerCarsVersion = iprot.ReadI64();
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
    /// Writes the set fields in ID order 1 to 4, then the stop marker that Read waits for.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RealtimeLeagueIWantMyPrizeRequest");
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
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarId);
        oprot.WriteFieldEnd();
      }
      // The string field needs a non-null value as well as the flag. The numeric fields depend on
      // the flag alone.
      if (LeagueId != null && __isset.leagueId) {
        field.Name = "leagueId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeagueId);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarsVersion) {
        field.Name = "playerCarsVersion";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarsVersion);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when the same fields are set and each set field holds an equal value. Unset fields are
    /// ignored, so two fresh requests are equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RealtimeLeagueIWantMyPrizeRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
        && ((__isset.leagueId == other.__isset.leagueId) && ((!__isset.leagueId) || (System.Object.Equals(LeagueId, other.LeagueId))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))));
    }

    /// <summary>
    /// Multiplies by 397 and XORs in each field's hash in ID order, with 0 for unset fields and for
    /// a null LeagueId. Example: only CarId = 7 set gives 0, then 7, then 2779, then 1103263.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.carId ? 0 : CarId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.leagueId || LeagueId == null ? 0 : LeagueId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Prints only the flagged fields, plus LeagueId when it is non-null. For example, a request
    /// with only CarId = 7 prints "RealtimeLeagueIWantMyPrizeRequest(CarId: 7)".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RealtimeLeagueIWantMyPrizeRequest(");
      bool __first = true;
      if(__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if(__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (LeagueId != null && __isset.leagueId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LeagueId: ");
        __sb.Append(LeagueId);
      }
      if(__isset.playerCarsVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarsVersion: ");
        __sb.Append(PlayerCarsVersion);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
