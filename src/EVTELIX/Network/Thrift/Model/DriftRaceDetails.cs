/*
 * Holds a drift race's tracking points, total score and race track, and converts them to and from
 * a Thrift struct with field IDs 1, 2 and 3. Each property setter raises its flag in __isset, and
 * Write, Equals, GetHashCode and ToString read those flags, so unset fields are left out, ignored
 * or counted as matching. Read walks the fields until the Stop marker and fills properties through
 * their setters, so the flags get set as values arrive.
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
  public class DriftRaceDetails : TBase
  {
    private List<DriftRaceTrackingPoint> _trackingPoints;
    private int _totalScore;
    private RaceTrack _raceTrack;

    public List<DriftRaceTrackingPoint> TrackingPoints
    {
      get
      {
        return _trackingPoints;
      }
      set
      {
        // Assigning null still raises the flag; Write and ToString then leave the field out
        // because they also check for null.
        __isset.trackingPoints = true;
        this._trackingPoints = value;
      }
    }

    public int TotalScore
    {
      get
      {
        return _totalScore;
      }
      set
      {
        __isset.totalScore = true;
        this._totalScore = value;
      }
    }

    public RaceTrack RaceTrack
    {
      get
      {
        return _raceTrack;
      }
      set
      {
        __isset.raceTrack = true;
        this._raceTrack = value;
      }
    }


    /// <summary>
    /// The flags start false, so a new instance writes no fields; even a score of 0 is only sent
    /// after the setter has run.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool trackingPoints;
      public bool totalScore;
      public bool raceTrack;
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
                // A fresh list replaces any earlier one, so reading into a reused instance does
                // not append to its old points.
                TrackingPoints = new List<DriftRaceTrackingPoint>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  DriftRaceTrackingPoint _elem2;
                  _elem2 = new DriftRaceTrackingPoint();
                  _elem2.Read(iprot);
                  TrackingPoints.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // Skipping a field with the wrong wire type keeps the stream aligned and leaves that
              // property unset.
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
            if (field.Type == TType.I32) {
              // The cast does not check the integer against the enum, so an unknown number becomes
              // an unnamed RaceTrack value.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs are skipped, so input that carries extra fields still parses.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftRaceDetails");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and its name, type and ID are overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      if (TrackingPoints != null && __isset.trackingPoints) {
        field.Name = "trackingPoints";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header gives the element type and count before the elements, and Read's loop
          // depends on that count.
          oprot.WriteListBegin(new TList(TType.Struct, TrackingPoints.Count));
          foreach (DriftRaceTrackingPoint _iter3 in TrackingPoints)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.totalScore) {
        field.Name = "totalScore";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrack);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct and is what Read's loop waits for.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftRaceDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Two fields match when both are unset, or when both are set with equal values; the lists
      // are compared through TCollections.
      return ((__isset.trackingPoints == other.__isset.trackingPoints) && ((!__isset.trackingPoints) || (TCollections.Equals(TrackingPoints, other.TrackingPoints))))
          && ((__isset.totalScore == other.__isset.totalScore) && ((!__isset.totalScore) || (System.Object.Equals(TotalScore, other.TotalScore))))
          && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // An unset field adds 0, which keeps the hash consistent with Equals. For example, with
        // only TotalScore set to 5, the hash goes 0, then 5, then 5*397 = 1985.
        hashcode = (hashcode * 397) ^ ((!__isset.trackingPoints) ? 0 : (TCollections.GetHashCode(TrackingPoints)));
        hashcode = (hashcode * 397) ^ ((!__isset.totalScore) ? 0 : (TotalScore.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.raceTrack) ? 0 : (RaceTrack.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("DriftRaceDetails(");
      bool __first = true;
      // __first decides whether a ", " separator goes before each field that is printed.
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
