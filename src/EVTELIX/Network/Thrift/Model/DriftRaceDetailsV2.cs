/*
 * Holds the details of a drift race: a list of tracking points, a total score, a controls string
 * and a race track. Each property setter raises a matching flag in __isset. Write, Equals,
 * GetHashCode and ToString look at these flags, so a field that was never set is left out or
 * ignored. Read takes fields from a Thrift protocol by their numeric ID, sets them through the
 * properties, and skips any unknown ID or unexpected wire type until it reaches the stop marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace EVTELIX.Network.Thrift.Model {
  [Serializable]
  public class DriftRaceDetailsV2 : TBase {
    private List<DriftRaceTrackingPoint> _trackingPoints;
    private int _totalScore;
    private string _controls;
    private RaceTrack _raceTrack;

    /// <summary>
    /// These flags are raised only by the property setters, and no code here lowers them. Because
    /// the field is public, a caller can clear a flag by hand to drop that field from Write and
    /// from comparisons.
    /// </summary>
    public Isset __isset;

    [Serializable]
    public struct Isset {
      public bool trackingPoints;
      public bool totalScore;
      public bool controls;
      public bool raceTrack;
    }

    /// <summary>
    /// All flags start false, so a fresh object writes only the stop marker.
    /// </summary>
    public DriftRaceDetailsV2() {
    }

    public List<DriftRaceTrackingPoint> TrackingPoints {
      get {
        return _trackingPoints;
      }
      set {
        __isset.trackingPoints = true;
        this._trackingPoints = value;
      }
    }

    public int TotalScore {
      get {
        return _totalScore;
      }
      set {
        __isset.totalScore = true;
        this._totalScore = value;
      }
    }

    public string Controls {
      get {
        return _controls;
      }
      set {
        __isset.controls = true;
        this._controls = value;
      }
    }

    public RaceTrack RaceTrack {
      get {
        return _raceTrack;
      }
      set {
        __isset.raceTrack = true;
        this._raceTrack = value;
      }
    }

    /// <summary>
    /// Fields missing from the input keep their earlier values and flags, because nothing is reset
    /// first. A tracking-point list that is present replaces any earlier list.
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
            // If field 1 arrives with a different wire type, it is skipped rather than raising an
            // error.
            if (field.Type == TType.List) {
              {
                // Assigning through the property raises the flag even if the incoming list has
                // zero elements.
                TrackingPoints = new List<DriftRaceTrackingPoint>();
                TList _list8 = iprot.ReadListBegin();
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  DriftRaceTrackingPoint _elem10;
                  _elem10 = new DriftRaceTrackingPoint();
                  _elem10.Read(iprot);
                  TrackingPoints.Add(_elem10);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              TotalScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Controls = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              // The cast does not check the range, so an int with no named RaceTrack member is
              // kept as it is.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so data holding extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftRaceDetailsV2");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Reference fields need a raised flag and a non-null value. A raised flag with a null list
      // writes nothing for field 1.
      if (TrackingPoints != null && __isset.trackingPoints) {
        field.Name = "trackingPoints";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TrackingPoints.Count));
          foreach (DriftRaceTrackingPoint _iter11 in TrackingPoints)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value-type fields depend on the flag alone, so a score of 0 is still written once it has
      // been set.
      if (__isset.totalScore) {
        field.Name = "totalScore";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalScore);
        oprot.WriteFieldEnd();
      }
      if (Controls != null && __isset.controls) {
        field.Name = "controls";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Controls);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrack);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read. Without it, a reader would go on into
      // the bytes that follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftRaceDetailsV2;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Two fields count as equal when both are unset, or when both are set and their values
      // match. The value of an unset field is never looked at, and the lists are compared through
      // TCollections.Equals.
      return ((__isset.trackingPoints == other.__isset.trackingPoints) && ((!__isset.trackingPoints) || (TCollections.Equals(TrackingPoints, other.TrackingPoints))))
        && ((__isset.totalScore == other.__isset.totalScore) && ((!__isset.totalScore) || (System.Object.Equals(TotalScore, other.TotalScore))))
        && ((__isset.controls == other.__isset.controls) && ((!__isset.controls) || (System.Object.Equals(Controls, other.Controls))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Each step multiplies the running value by 397 and XORs in the next field's hash, with 0
        // for an unset field. For example, with only TotalScore = 5 set, the value goes 0, then 5,
        // then 1985, then 788045. Ignoring unset fields matches Equals.
        hashcode = (hashcode * 397) ^ (!__isset.trackingPoints ? (0) : (TCollections.GetHashCode(TrackingPoints)));
        hashcode = (hashcode * 397) ^ (!__isset.totalScore ? (0) : (TotalScore.GetHashCode()));
        // A controls flag that is raised on a null string adds 0 here instead of throwing.
        hashcode = (hashcode * 397) ^ (!__isset.controls || Controls == null ? (0) : (Controls.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.raceTrack ? (0) : (RaceTrack.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("DriftRaceDetailsV2(");
      // __first stops a comma being placed before the first field that is printed.
      bool __first = true;
      // Uses the same rules as Write, so the printed fields are the ones that would be written.
      if (TrackingPoints != null && __isset.trackingPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TrackingPoints: ");
        __sb.Append(TrackingPoints);
      }
      if (__isset.totalScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TotalScore: ");
        __sb.Append(TotalScore);
      }
      if (Controls != null && __isset.controls) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Controls: ");
        __sb.Append(Controls);
      }
      if (__isset.raceTrack) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTrack: ");
        __sb.Append(RaceTrack);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
