/*
 * Holds a career record of up to six fields and moves it to and from the Thrift wire form through
 * Read and Write. Every property setter raises a matching flag in __isset, and those flags decide
 * what Write sends, what Equals compares, what GetHashCode mixes in and what ToString prints. Read
 * fills the object through the same setters, so a decoded field is flagged when it arrived with
 * the expected wire type. The stage list and the current stage are CareerStageInfo values whose
 * own Read and Write handle their contents.
 */
using Thrift;
using System.Collections.Generic;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [System.Serializable]
  public class Career : TBase {
    private List<CareerStageInfo> _uncompletedStages;
    private CareerStageInfo _currentStage;
    private int _currentRaceNr;
    private int _stagesCount;
    private long _lastModified;
    private int _currentStageNr;

    /// <summary>
    /// One presence flag per field, all false after construction; only the property setters turn a
    /// flag on, and nothing in this class turns one off again.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool uncompletedStages;
      public bool currentStage;
      public bool currentRaceNr;
      public bool stagesCount;
      public bool lastModified;
      public bool currentStageNr;
    }

    public Isset __isset;

    public Career() {
    }

    /// <summary>
    /// The setter flags the field even when given null; Write and ToString still leave a null list
    /// out, while Equals counts it as set.
    /// </summary>
    public List<CareerStageInfo> UncompletedStages {
      get {
        return _uncompletedStages;
      }
      set {
        __isset.uncompletedStages = true;
        this._uncompletedStages = value;
      }
    }

    public CareerStageInfo CurrentStage {
      get {
        return _currentStage;
      }
      set {
        __isset.currentStage = true;
        this._currentStage = value;
      }
    }

    public int CurrentRaceNr {
      get {
        return _currentRaceNr;
      }
      set {
        __isset.currentRaceNr = true;
        this._currentRaceNr = value;
      }
    }

    public int StagesCount {
      get {
        return _stagesCount;
      }
      set {
        __isset.stagesCount = true;
        this._stagesCount = value;
      }
    }

    public long LastModified {
      get {
        return _lastModified;
      }
      set {
        __isset.lastModified = true;
        this._lastModified = value;
      }
    }

    public int CurrentStageNr {
      get {
        return _currentStageNr;
      }
      set {
        __isset.currentStageNr = true;
        this._currentStageNr = value;
      }
    }

    /// <summary>
    /// Reads field headers until the Stop marker; fields may arrive in any order, and a repeated ID
    /// keeps the last value. Fields missing from the stream keep whatever value and flag this
    /// instance already had.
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
            // On a wire-type mismatch the value is skipped, which keeps the stream aligned on the
            // next field header, and the property is left as it was.
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one and receives exactly the Count elements
                // named in the list header, in stream order; a Count of 0 gives an empty but
                // flagged list.
                UncompletedStages = new List<CareerStageInfo>();
                TList _list106 = iprot.ReadListBegin();
                for( int _i107 = 0; _i107 < _list106.Count; ++_i107)
                {
                  CareerStageInfo _elem108;
                  _elem108 = new CareerStageInfo();
                  _elem108.Read(iprot);
                  UncompletedStages.Add(_elem108);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              CurrentStage = new CareerStageInfo();
              CurrentStage.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CurrentRaceNr = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              StagesCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              CurrentStageNr = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so a struct carrying extra fields still decodes.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in ascending ID order between the struct markers; a field left out
    /// is absent for the reader, not a default value.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Career");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Reference fields are written only when both flagged and non-null.
      if (UncompletedStages != null && __isset.uncompletedStages) {
        field.Name = "uncompletedStages";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, UncompletedStages.Count));
          foreach (CareerStageInfo _iter109 in UncompletedStages)
          {
            _iter109.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CurrentStage != null && __isset.currentStage) {
        field.Name = "currentStage";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        CurrentStage.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Value fields are written whenever flagged, so a set 0 still goes on the wire.
      if (__isset.currentRaceNr) {
        field.Name = "currentRaceNr";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentRaceNr);
        oprot.WriteFieldEnd();
      }
      if (__isset.stagesCount) {
        field.Name = "stagesCount";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StagesCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentStageNr) {
        field.Name = "currentStageNr";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentStageNr);
        oprot.WriteFieldEnd();
      }
      // This Stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal means each field has the same flag on both sides and, where set, equal values; so an
    /// unset CurrentRaceNr never equals one set to 0.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as Career;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // The stage list is compared by contents through TCollections.Equals rather than by List
      // reference; Object.Equals handles the other fields and also accepts two nulls.
      return ((__isset.uncompletedStages == other.__isset.uncompletedStages) && ((!__isset.uncompletedStages) || (TCollections.Equals(UncompletedStages, other.UncompletedStages))))
        && ((__isset.currentStage == other.__isset.currentStage) && ((!__isset.currentStage) || (System.Object.Equals(CurrentStage, other.CurrentStage))))
        && ((__isset.currentRaceNr == other.__isset.currentRaceNr) && ((!__isset.currentRaceNr) || (System.Object.Equals(CurrentRaceNr, other.CurrentRaceNr))))
        && ((__isset.stagesCount == other.__isset.stagesCount) && ((!__isset.stagesCount) || (System.Object.Equals(StagesCount, other.StagesCount))))
        && ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))))
        && ((__isset.currentStageNr == other.__isset.currentStageNr) && ((!__isset.currentStageNr) || (System.Object.Equals(CurrentStageNr, other.CurrentStageNr))));
    }

    /// <summary>
    /// Folds fields in ID order as hash = hash * 397 XOR fieldHash, with 0 for unset fields. With
    /// only CurrentRaceNr = 5 set: 0, 0, then 5, 5*397 = 1985, 1985*397 = 788045, 788045*397 =
    /// 312853865. The unchecked block lets larger products wrap instead of throwing.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((__isset.uncompletedStages) ? (TCollections.GetHashCode(UncompletedStages)) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.currentStage) ? (CurrentStage.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.currentRaceNr) ? (CurrentRaceNr.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.stagesCount) ? (StagesCount.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.lastModified) ? (LastModified.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.currentStageNr) ? (CurrentStageNr.GetHashCode()) : (0));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints flagged fields in ID order, for example Career(CurrentRaceNr: 5, StagesCount: 10);
    /// with nothing set the result is Career().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("Career(");
      bool __first = true;
      if (UncompletedStages != null && __isset.uncompletedStages) {
        // __first puts a separator before every entry except the first one actually printed.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UncompletedStages: ");
        __sb.Append(UncompletedStages);
      }
      if (CurrentStage != null && __isset.currentStage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentStage: ");
        __sb.Append(CurrentStage== null ? "<null>" : CurrentStage.ToString());
      }
      if (__isset.currentRaceNr) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentRaceNr: ");
        __sb.Append(CurrentRaceNr);
      }
      if (__isset.stagesCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StagesCount: ");
        __sb.Append(StagesCount);
      }
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      if (__isset.currentStageNr) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentStageNr: ");
        __sb.Append(CurrentStageNr);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
