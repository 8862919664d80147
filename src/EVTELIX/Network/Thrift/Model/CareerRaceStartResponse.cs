/*
 * Carries the reply to a race start request as a Thrift struct: an error code, an optional
 * RestrictionError, nested Profile, PlayerCars and CareerState structs, and two integer costs.
 * Setters mark fields in __isset. Write sends only flagged fields, in ID order 1 to 7, and skips
 * reference fields that are null. Read fills fields from any order, handing nested structs to
 * their own Read. Equals, GetHashCode and ToString look only at flagged fields.
 */
namespace EVTELIX.Network.Thrift.Model
{
  using System;
  using global::Thrift;
  using global::Thrift.Collections;
  using global::Thrift.Protocol;
  using global::Thrift.Transport;
  
  [Serializable]
  public class CareerRaceStartResponse : TBase
  {

    /// <summary>
    /// One flag per field. Setters only ever set them to true, so a field assigned null still
    /// counts as set.
    /// </summary>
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

    private ResponseError _error;
    private RestrictionError _restrictionError;
    private Profile _profile;
    private PlayerCars _playerCars;
    private CareerState _state;
    private int _repairCost;
    private int _maintenanceCost;
    /// <summary>
    /// Public, so presence can be read or reset from outside; every method below checks these flags
    /// before using a value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Error is an enum, so it is never null. A new instance returns its default value, but the
    /// flag stays false until something assigns it.
    /// </summary>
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

    public CareerState State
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
    /// Reads fields until the stop marker. An unknown ID, or a known ID with an unexpected type, is
    /// skipped and leaves that field untouched. Fields that do not appear in the stream keep any
    /// earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot) {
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
              // The cast does not validate the value: any I32 is stored as a ResponseError, even
              // one that matches no declared member.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Each nested struct gets a new instance that replaces any previous one before its
              // own Read consumes its fields and stop marker.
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
              State = new CareerState();
              State.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // RepairCost and MaintenanceCost are plain I32 values; a negative number on the wire is
          // stored as it is.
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
          // Unknown IDs are consumed through Skip so the following field header stays aligned.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CareerRaceStartResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and each block overwrites Name, Type and ID before writing.
      TField field = new TField();
      // Error is written whenever its flag is set, including the enum's zero value, since it
      // cannot be null.
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // Struct fields need both a set flag and a non-null value; a field that is set to null is
      // omitted rather than written empty.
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
      // Costs are sent whenever flagged, so an explicit 0 reaches the reader as a present field.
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
      // The stop marker is what ends the loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal only when both instances have the same fields flagged and every flagged field matches.
    /// Nested structs are compared with their own Equals through Object.Equals, which also treats
    /// two nulls as equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CareerRaceStartResponse;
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

    /// <summary>
    /// Each step multiplies by 397 and XORs in the next field's hash, with 0 for an unset or null
    /// field, so the order of fields matters. Example: with only RepairCost = 100 set, the value is
    /// 0 through field 5, then 100, then 39700 after MaintenanceCost contributes 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.restrictionError || RestrictionError == null ? 0 : (RestrictionError.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : (PlayerCars.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.state || State == null ? 0 : (State.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.repairCost ? 0 : (RepairCost.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.maintenanceCost ? 0 : (MaintenanceCost.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only flagged fields, and struct fields only when they are also non-null; __first puts
    /// ", " before every entry except the first.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CareerRaceStartResponse(");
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
