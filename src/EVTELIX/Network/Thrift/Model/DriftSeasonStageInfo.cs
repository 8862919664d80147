/*
 * Describes one drift season stage: its bonus points, the start point and a race time in seconds.
 * It reads and writes the stage over a Thrift protocol under field IDs 1 to 3. Setters mark fields
 * present in __isset, and those flags decide what is serialized, compared, hashed and printed. A
 * zero or default value that was explicitly set is therefore kept apart from one that was never
 * set. Read replaces the bonus-point list wholesale and casts the two integer fields directly from
 * the wire.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class DriftSeasonStageInfo : TBase, TAbstractBase
  {

    private System.Collections.Generic.List<DriftRaceBonusPoint> _bonusPoints;
    private DriftRacePointId _startPointId;
    private int _raceTimeInSeconds;

    public System.Collections.Generic.List<DriftRaceBonusPoint> BonusPoints
    {
      get
      {
        return _bonusPoints;
      }
      set
      {
        __isset.bonusPoints = true;
        this._bonusPoints = value;
      }
    }

    public DriftRacePointId StartPointId
    {
      get
      {
        return _startPointId;
      }
      set
      {
        __isset.startPointId = true;
        this._startPointId = value;
      }
    }

    /// <summary>
    /// Setting this to 0 still marks it present. Write then emits an I32 0, and Equals reports a
    /// difference from an instance where it was never set, even though both getters return 0.
    /// </summary>
    public int RaceTimeInSeconds
    {
      get
      {
        return _raceTimeInSeconds;
      }
      set
      {
        __isset.raceTimeInSeconds = true;
        this._raceTimeInSeconds = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool bonusPoints;
      public bool startPointId;
      public bool raceTimeInSeconds;
    }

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
            if (field.Type == TType.List) {
              {
                // A fresh list is created for each occurrence of field 1, so a repeated field
                // replaces the bonus points rather than extending them.
                BonusPoints = new System.Collections.Generic.List<DriftRaceBonusPoint>();
                TList _list714 = iprot.ReadListBegin();
                for( int _i715 = 0; _i715 < _list714.Count; ++_i715)
                {
                  DriftRaceBonusPoint _elem716 = new DriftRaceBonusPoint();
                  _elem716 = new DriftRaceBonusPoint();
                  _elem716.Read(iprot);
                  BonusPoints.Add(_elem716);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The wire integer becomes a DriftRacePointId by a plain cast, so values outside the
              // enum's named members survive a read and write unchanged.
              StartPointId = (DriftRacePointId)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // Read as a signed 32-bit value; negative seconds are accepted as they come.
              RaceTimeInSeconds = iprot.ReadI32();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftSeasonStageInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (BonusPoints != null && __isset.bonusPoints) {
        field.Name = "bonusPoints";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, BonusPoints.Count));
          foreach (DriftRaceBonusPoint _iter717 in BonusPoints)
          {
            _iter717.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value-type fields are gated on the flag alone, since they cannot be null.
      if (__isset.startPointId) {
        field.Name = "startPointId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)StartPointId);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTimeInSeconds) {
        field.Name = "raceTimeInSeconds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceTimeInSeconds);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftSeasonStageInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Set flags must match field by field; only then are set values compared, the bonus lists
      // through TCollections.Equals and the two integer fields through Object.Equals.
      return ((__isset.bonusPoints == other.__isset.bonusPoints) && ((!__isset.bonusPoints) || (global::Thrift.Collections.TCollections.Equals(BonusPoints, other.BonusPoints))))
        && ((__isset.startPointId == other.__isset.startPointId) && ((!__isset.startPointId) || (global::System.Object.Equals(StartPointId, other.StartPointId))))
        && ((__isset.raceTimeInSeconds == other.__isset.raceTimeInSeconds) && ((!__isset.raceTimeInSeconds) || (global::System.Object.Equals(RaceTimeInSeconds, other.RaceTimeInSeconds))));
    }

    /// <summary>
    /// Uses the same 397 multiply-and-XOR scheme with wraparound. For example, with only
    /// RaceTimeInSeconds set to 30, the first two steps leave 0 and the last yields 0*397 ^
    /// 30.GetHashCode(), which is 30.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.bonusPoints) ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(BonusPoints)));
        hashcode = (hashcode * 397) ^ ((!__isset.startPointId) ? 0 : (StartPointId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.raceTimeInSeconds) ? 0 : (RaceTimeInSeconds.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints set fields only, and the list must also be non-null. A stage with just StartPointId
    /// set prints "DriftSeasonStageInfo(StartPointId: ", then the enum's text, then ")".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("DriftSeasonStageInfo(");
      bool __first = true;
      if (BonusPoints != null && __isset.bonusPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusPoints: ");
        __sb.Append(BonusPoints);
      }
      if (__isset.startPointId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartPointId: ");
        __sb.Append(StartPointId);
      }
      if (__isset.raceTimeInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTimeInSeconds: ");
        __sb.Append(RaceTimeInSeconds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
