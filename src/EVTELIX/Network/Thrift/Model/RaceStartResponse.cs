/*
 * Holds ten optional values (a status code, two integer costs, two flags and five nested
 * structures) and converts them to and from a Thrift protocol stream. Each property setter records
 * in __isset that its field was assigned. Write, Equals, GetHashCode and ToString consult those
 * flags, so a field never assigned is left out of all four. Read pulls field headers until a Stop
 * marker and routes each one by numeric ID to the matching setter. It skips anything with an
 * unknown ID or an unexpected wire type. Write emits the set fields in ascending ID order and ends
 * with the Stop marker that Read waits for.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Serializable lets the object, its backing fields and the nested Isset flags also pass through
  /// .NET serialization. TBase is the Thrift contract that Read and Write fulfil.
  /// </summary>
  [Serializable]
  public class RaceStartResponse : TBase
  {
    /// <summary>
    /// The getters return these backing fields with no checks. An unassigned reference field is
    /// null and an unassigned int or bool is 0 or false, which is why __isset, not the value,
    /// decides whether a field is present.
    /// </summary>
    private ResponseError _error;
    private ChallengeEventSyncDetails _syncDetails;
    private Profile _profile;
    private int _repairCost;
    private int _maintenanceCost;
    private RaceCacheSigned _raceCacheSigned;
    private OpponentGame _opponentGame;
    private bool _resetOpponents;
    private bool _requestEvents;
    private PlayerCars _playerCars;

    /// <summary>
    /// Status code
    /// 
    /// 
    /// <seealso cref="ResponseError"/>
    /// </summary>
    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        // The flag is set even when the value assigned is null. Write and ToString still omit a
        // null reference field, but Equals treats it as present, so it differs from an object
        // where the field was never assigned.
        __isset.error = true;
        this._error = value;
      }
    }

    public ChallengeEventSyncDetails SyncDetails
    {
      get
      {
        return _syncDetails;
      }
      set
      {
        __isset.syncDetails = true;
        this._syncDetails = value;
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

    public int RepairCost
    {
      get
      {
        return _repairCost;
      }
      set
      {
        // For int and bool fields the flag alone controls output. Assigning 0 still writes a field
        // holding 0, while never assigning writes nothing.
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

    public RaceCacheSigned RaceCacheSigned
    {
      get
      {
        return _raceCacheSigned;
      }
      set
      {
        __isset.raceCacheSigned = true;
        this._raceCacheSigned = value;
      }
    }

    public OpponentGame OpponentGame
    {
      get
      {
        return _opponentGame;
      }
      set
      {
        __isset.opponentGame = true;
        this._opponentGame = value;
      }
    }

    public bool ResetOpponents
    {
      get
      {
        return _resetOpponents;
      }
      set
      {
        __isset.resetOpponents = true;
        this._resetOpponents = value;
      }
    }

    public bool RequestEvents
    {
      get
      {
        return _requestEvents;
      }
      set
      {
        __isset.requestEvents = true;
        this._requestEvents = value;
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


    /// <summary>
    /// This is public and mutable, and the setters only ever turn flags on. Making a field absent
    /// again needs false assigned here directly. Read never resets flags either, so reusing an
    /// instance for a second Read keeps any field from the first stream that the second one lacks.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool syncDetails;
      public bool profile;
      public bool repairCost;
      public bool maintenanceCost;
      public bool raceCacheSigned;
      public bool opponentGame;
      public bool resetOpponents;
      public bool requestEvents;
      public bool playerCars;
    }

    /// <summary>
    /// Consumes one struct from iprot, with fields in any order. Each pass reads a header, and its
    /// ID picks the target field. The wire type must match what that field expects; otherwise the
    /// value is skipped so the stream stays aligned for the next header. A repeated ID overwrites
    /// the earlier value.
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
              // The int is cast to ResponseError with no range check, so numbers outside the
              // declared members are kept as they are.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh nested object is assigned through the property before reading, which sets
              // the flag. Its own Read then consumes the nested body up to that struct's Stop
              // marker.
              SyncDetails = new ChallengeEventSyncDetails();
              SyncDetails.Read(iprot);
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
            if (field.Type == TType.I32) {
              RepairCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              MaintenanceCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              RaceCacheSigned = new RaceCacheSigned();
              RaceCacheSigned.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              OpponentGame = new OpponentGame();
              OpponentGame.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              ResetOpponents = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              RequestEvents = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, including nested structs and collections, so
            // unrecognised data does not derail parsing of later fields.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This call pairs with ReadFieldBegin for every non-Stop header, including the ones whose
        // value was skipped.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes a field only when its flag is set, and writes a reference field only when it is also
    /// non-null. For example, with Error and RepairCost set, the stream holds field 1 (I32), field
    /// 4 (I32) and a Stop. The IDs and wire types here must stay in step with the cases in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceStartResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every header; each block overwrites Name, Type and ID before
      // WriteFieldBegin.
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum goes out as its underlying int, the inverse of the cast in Read.
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (SyncDetails != null && __isset.syncDetails) {
        field.Name = "syncDetails";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        SyncDetails.Write(oprot);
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
      if (__isset.repairCost) {
        field.Name = "repairCost";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RepairCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.maintenanceCost) {
        field.Name = "maintenanceCost";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaintenanceCost);
        oprot.WriteFieldEnd();
      }
      if (RaceCacheSigned != null && __isset.raceCacheSigned) {
        field.Name = "raceCacheSigned";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        RaceCacheSigned.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentGame != null && __isset.opponentGame) {
        field.Name = "opponentGame";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        OpponentGame.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.resetOpponents) {
        field.Name = "resetOpponents";
        field.Type = TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ResetOpponents);
        oprot.WriteFieldEnd();
      }
      if (__isset.requestEvents) {
        field.Name = "requestEvents";
        field.Type = TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(RequestEvents);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct, and Read's loop exits only when it sees one.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when every field has the same flag on both sides and, where set,
    /// values that Object.Equals accepts. Backing values of unset fields are ignored. Nested
    /// structures are compared through their own Equals.
    /// </summary>
    public override bool Equals(object that) {
      RaceStartResponse other = that as RaceStartResponse;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.syncDetails == other.__isset.syncDetails) && ((!__isset.syncDetails) || (System.Object.Equals(SyncDetails, other.SyncDetails))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.repairCost == other.__isset.repairCost) && ((!__isset.repairCost) || (System.Object.Equals(RepairCost, other.RepairCost))))
        && ((__isset.maintenanceCost == other.__isset.maintenanceCost) && ((!__isset.maintenanceCost) || (System.Object.Equals(MaintenanceCost, other.MaintenanceCost))))
        && ((__isset.raceCacheSigned == other.__isset.raceCacheSigned) && ((!__isset.raceCacheSigned) || (System.Object.Equals(RaceCacheSigned, other.RaceCacheSigned))))
        && ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
        && ((__isset.resetOpponents == other.__isset.resetOpponents) && ((!__isset.resetOpponents) || (System.Object.Equals(ResetOpponents, other.ResetOpponents))))
        && ((__isset.requestEvents == other.__isset.requestEvents) && ((!__isset.requestEvents) || (System.Object.Equals(RequestEvents, other.RequestEvents))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))));
    }

    /// <summary>
    /// Folds the fields in ID order as hash = hash * 397 ^ fieldHash. The unchecked block lets
    /// overflow wrap. Unset fields contribute 0, in line with Equals ignoring them.
    /// </summary>
    public override int GetHashCode() {
      unchecked {
        int hashcode = 0;
        hashcode = (hashcode * 397) ^ (__isset.error ? Error.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.syncDetails ? SyncDetails.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.profile ? Profile.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.repairCost ? RepairCost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.maintenanceCost ? MaintenanceCost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.raceCacheSigned ? RaceCacheSigned.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.opponentGame ? OpponentGame.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.resetOpponents ? ResetOpponents.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.requestEvents ? RequestEvents.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerCars ? PlayerCars.GetHashCode() : 0);
        return hashcode;
      }
    }

    /// <summary>
    /// Lists set fields as "Name: value" inside the parentheses, and __first suppresses the
    /// separator before the first one. With only RepairCost = 5 and RequestEvents = true set, the
    /// result is RaceStartResponse(RepairCost: 5, RequestEvents: True).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaceStartResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      // Reference fields are printed only when set and non-null, so a field assigned null is left
      // out of the text.
      if (SyncDetails != null && __isset.syncDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SyncDetails: ");
        __sb.Append(SyncDetails== null ? "<null>" : SyncDetails.ToString());
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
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
      if (RaceCacheSigned != null && __isset.raceCacheSigned) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceCacheSigned: ");
        __sb.Append(RaceCacheSigned== null ? "<null>" : RaceCacheSigned.ToString());
      }
      if (OpponentGame != null && __isset.opponentGame) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentGame: ");
        __sb.Append(OpponentGame== null ? "<null>" : OpponentGame.ToString());
      }
      if (__isset.resetOpponents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ResetOpponents: ");
        __sb.Append(ResetOpponents);
      }
      if (__isset.requestEvents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RequestEvents: ");
        __sb.Append(RequestEvents);
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCars: ");
        __sb.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
