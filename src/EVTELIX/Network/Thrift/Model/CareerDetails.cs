/*
 * Holds a career-progress record (race and stage counters, two flags and two long values) and
 * moves it to and from a Thrift protocol stream. Each property setter stores its value and sets
 * the matching flag in __isset. Those flags decide what the other methods see: Write emits only
 * flagged fields, Equals and GetHashCode ignore unflagged ones, and ToString lists only flagged
 * ones. Read fills an instance by calling the same setters, so a decoded object has flags for
 * exactly the fields that arrived with the expected wire type.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CareerDetails : TBase
  {
    private int _currentRace;
    private int _currentStage;
    private bool _careerCompleted;
    private bool _raceStartReported;
    private long _lastModified;
    private long _playerCarId;

    /// <summary>
    /// Assigning any value, including 0, marks the field as set. For example, CurrentRace = 0 on a
    /// fresh instance makes Write emit field 1 with value 0 instead of leaving it out.
    /// </summary>
    public int CurrentRace
    {
      get
      {
        return _currentRace;
      }
      set
      {
        __isset.currentRace = true;
        this._currentRace = value;
      }
    }

    public int CurrentStage
    {
      get
      {
        return _currentStage;
      }
      set
      {
        __isset.currentStage = true;
        this._currentStage = value;
      }
    }

    public bool CareerCompleted
    {
      get
      {
        return _careerCompleted;
      }
      set
      {
        __isset.careerCompleted = true;
        this._careerCompleted = value;
      }
    }

    public bool RaceStartReported
    {
      get
      {
        return _raceStartReported;
      }
      set
      {
        __isset.raceStartReported = true;
        this._raceStartReported = value;
      }
    }

    public long LastModified
    {
      get
      {
        return _lastModified;
      }
      set
      {
        __isset.lastModified = true;
        this._lastModified = value;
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


    /// <summary>
    /// This field is public and mutable, so callers can clear a flag directly. That hides the field
    /// from Write, Equals, GetHashCode and ToString while its stored value stays in place.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Because Isset is a struct, its flags start false, so a new CareerDetails has no fields set
    /// until a setter or Read runs.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool currentRace;
      public bool currentStage;
      public bool careerCompleted;
      public bool raceStartReported;
      public bool lastModified;
      public bool playerCarId;
    }

    public CareerDetails() {
    }

    /// <summary>
    /// Reads one struct from iprot, field by field, until the Stop marker. Fields are dispatched by
    /// ID, so their order on the wire does not matter.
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
        // Only IDs 1, 2, 4, 5, 6 and 7 are recognised. Any other ID, or a known ID arriving with a
        // different wire type, is passed to TProtocolUtil.Skip so the stream is left at the start
        // of the next field.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // Assigning through the property rather than the backing field is what records the
              // field in __isset.
              CurrentRace = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CurrentStage = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              CareerCompleted = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              RaceStartReported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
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
    /// Writes the struct header, then each flagged field with its fixed ID and wire type, then a
    /// Stop marker. Unset fields are absent from the output rather than written as defaults.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CareerDetails");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and its name, type and ID are overwritten before
      // each WriteFieldBegin.
      TField field = new TField();
      if (__isset.currentRace) {
        field.Name = "currentRace";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentRace);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentStage) {
        field.Name = "currentStage";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentStage);
        oprot.WriteFieldEnd();
      }
      if (__isset.careerCompleted) {
        field.Name = "careerCompleted";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CareerCompleted);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceStartReported) {
        field.Name = "raceStartReported";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(RaceStartReported);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reading loop in Read on the receiving side; without it a
      // reader would carry on past the end of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances match only if every field has the same set flag on both sides and, where set,
    /// the same value; values of unset fields are ignored. For example, a fresh instance does not
    /// match one where CurrentRace = 0 was assigned, even though both hold 0.
    /// </summary>
    public override bool Equals(object that) {
      CareerDetails other = that as CareerDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.currentRace == other.__isset.currentRace) && ((!__isset.currentRace) || (System.Object.Equals(CurrentRace, other.CurrentRace))))
        && ((__isset.currentStage == other.__isset.currentStage) && ((!__isset.currentStage) || (System.Object.Equals(CurrentStage, other.CurrentStage))))
        && ((__isset.careerCompleted == other.__isset.careerCompleted) && ((!__isset.careerCompleted) || (System.Object.Equals(CareerCompleted, other.CareerCompleted))))
        && ((__isset.raceStartReported == other.__isset.raceStartReported) && ((!__isset.raceStartReported) || (System.Object.Equals(RaceStartReported, other.RaceStartReported))))
        && ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
    }

    /// <summary>
    /// Folds each field in turn by multiplying the running value by 397 and XOR-ing in the field's
    /// hash, or 0 when unset. With CurrentRace = 2 and CurrentStage = 5 set and the rest unset, the
    /// value goes 2, then 2*397 ^ 5 = 794 ^ 5 = 799, and 799 is then multiplied by 397 four more
    /// times. unchecked lets those multiplications wrap instead of throwing.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.currentRace ? 0 : CurrentRace.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.currentStage ? 0 : CurrentStage.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.careerCompleted ? 0 : CareerCompleted.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceStartReported ? 0 : RaceStartReported.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.lastModified ? 0 : LastModified.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Produces text such as "CareerDetails(CurrentRace: 2, CurrentStage: 5)". __first stops a
    /// separator appearing before the first listed field, and an instance with nothing set gives
    /// "CareerDetails()".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("CareerDetails(");
      bool __first = true;
      if (__isset.currentRace) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentRace: ");
        __sb.Append(CurrentRace);
      }
      if (__isset.currentStage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentStage: ");
        __sb.Append(CurrentStage);
      }
      if (__isset.careerCompleted) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CareerCompleted: ");
        __sb.Append(CareerCompleted);
      }
      if (__isset.raceStartReported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceStartReported: ");
        __sb.Append(RaceStartReported);
      }
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      if (__isset.playerCarId) {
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
