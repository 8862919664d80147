/*
 * Holds the reply to starting a car series race as a Thrift struct that can be read from and
 * written to any TProtocol. Each property setter also sets a matching flag in __isset. Those
 * flags, not the stored values, decide which fields Write emits, Equals compares, GetHashCode
 * mixes in and ToString prints. Read walks the incoming fields by ID and assigns through the
 * setters, so a field found on the wire ends up flagged. Absent, unknown or wrongly typed fields
 * are skipped and stay unflagged. Nested structs are encoded by their own Read and Write.
 */
using System;
using System.Collections.Concurrent;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CarSeriesRaceStartResponse : TBase
  {
    /// <summary>
    /// A value here counts as present only when its __isset flag is true; the int costs default to
    /// 0 whether or not they were ever set.
    /// </summary>
    private ResponseError _error;
    private RestrictionError _restrictionError;
    private Profile _profile;
    private PlayerCars _playerCars;
    private CarSeriesState _state;
    private int _repairCost;
    private int _maintenanceCost;

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        // The flag is set on every assignment, even of a default enum value, so Write will emit
        // it.
        __isset.error = true;
        this._error = value;
      }
    }

    /// <summary>
    /// ネットワークエラー以外のエラー
    /// </summary>
    public RestrictionError RestrictionError
    {
      get
      {
        return _restrictionError;
      }
      set
      {
        __isset.restrictionError = true;
        this._restrictionError = value;
      }
    }

    /// <summary>
    /// プレイヤー情報
    /// </summary>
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

    /// <summary>
    /// 所持車情報
    /// </summary>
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

    public CarSeriesState State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    /// <summary>
    /// 修理費用
    /// </summary>
    public int RepairCost
    {
      get
      {
        return _repairCost;
      }
      set
      {
        __isset.repairCost = true;
        this._repairCost = value;
      }
    }

    /// <summary>
    /// メンテナンス費用
    /// </summary>
    public int MaintenanceCost
    {
      get
      {
        return _maintenanceCost;
      }
      set
      {
        __isset.maintenanceCost = true;
        this._maintenanceCost = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag drops that field from Write, Equals, GetHashCode and
    /// ToString without touching the stored value, and a new instance starts with every flag false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool restrictionError;
      public bool profile;
      public bool playerCars;
      public bool state;
      public bool repairCost;
      public bool maintenanceCost;
    }
    /// <summary>
    /// Reads fields until the Stop marker, in whatever order they arrive; a repeated ID overwrites
    /// the earlier value through the setter.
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
            // The cast keeps any integer, including one with no named ResponseError member.
            if (field.Type == TType.I32) {
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              // A known ID with an unexpected wire type is skipped instead of failing, which
              // leaves the field unflagged.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Assigning the new instance first sets the flag, and the instance is then filled
              // from the stream by its own Read.
              RestrictionError = new RestrictionError();
              RestrictionError.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              State = new CarSeriesState();
              State.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              RepairCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              MaintenanceCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs lets a message carrying extra fields still parse.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field must be closed before the next ReadFieldBegin so the protocol stays in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields, in ID order 1 to 7, then a Stop marker, which is what ends the
    /// loop in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeriesRaceStartResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Value fields need only the flag: a RepairCost set to 0 is written, while one never set is
      // omitted.
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // Reference fields also need a non-null value, so a property explicitly set to null is
      // flagged yet omitted.
      if (RestrictionError != null && __isset.restrictionError) {
        field.Name = "restrictionError";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        RestrictionError.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (State != null && __isset.state) {
        field.Name = "state";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        State.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.repairCost) {
        field.Name = "repairCost";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RepairCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.maintenanceCost) {
        field.Name = "maintenanceCost";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaintenanceCost);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when every field has the same presence flag and, where flagged, equal values; values
    /// behind unflagged fields are ignored, and nested structs are compared with their own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarSeriesRaceStartResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.restrictionError == other.__isset.restrictionError) && ((!__isset.restrictionError) || (System.Object.Equals(RestrictionError, other.RestrictionError))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.state == other.__isset.state) && ((!__isset.state) || (System.Object.Equals(State, other.State))))
        && ((__isset.repairCost == other.__isset.repairCost) && ((!__isset.repairCost) || (System.Object.Equals(RepairCost, other.RepairCost))))
        && ((__isset.maintenanceCost == other.__isset.maintenanceCost) && ((!__isset.maintenanceCost) || (System.Object.Equals(MaintenanceCost, other.MaintenanceCost))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Each step multiplies by 397 and XORs in the next field, with 0 for unflagged fields so
        // the hash agrees with Equals. Example: with only RepairCost = 5 set, the first five steps
        // leave 0, step six gives 5, and step seven gives 5 * 397 = 1985.
        hashcode = (hashcode * 397) ^ ((!__isset.error) ? (0) : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.restrictionError || RestrictionError == null) ? (0) : (RestrictionError.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? (0) : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? (0) : (PlayerCars.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.state || State == null) ? (0) : (State.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.repairCost) ? (0) : (RepairCost.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.maintenanceCost) ? (0) : (MaintenanceCost.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints flagged, non-null fields as "Name: value" pairs; __first keeps the ", " separator off
    /// the first printed field.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarSeriesRaceStartResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (RestrictionError != null && __isset.restrictionError) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RestrictionError: ");
        __sb.Append(RestrictionError== null ? "<null>" : RestrictionError.ToString());
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCars: ");
        __sb.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
      }
      if (State != null && __isset.state) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("State: ");
        __sb.Append(State== null ? "<null>" : State.ToString());
      }
      if (__isset.repairCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RepairCost: ");
        __sb.Append(RepairCost);
      }
      if (__isset.maintenanceCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaintenanceCost: ");
        __sb.Append(MaintenanceCost);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
