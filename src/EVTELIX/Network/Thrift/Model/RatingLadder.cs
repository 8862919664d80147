/*
 * Holds an optional prize, a map from Distance values to opponent structures, a track value and a
 * 64-bit number, and moves them through a Thrift protocol. Setters record assignment in __isset.
 * Read walks field headers until Stop and rebuilds the map entry by entry. Write emits set fields
 * in ID order, writing the map as an I32-keyed, struct-valued Thrift map. Equals and GetHashCode
 * handle the map through TCollections rather than by reference, and ToString prints it through a
 * collection overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class RatingLadder : TBase
  {
    private Prize _award;
    /// <summary>
    /// Keys are enum values cast from wire ints. The Dictionary keeps each Distance at most once.
    /// </summary>
    private Dictionary<Distance, RatingLadderOpponent> _opponents;
    private RaceTrack _raceTrack;
    private long _lastModified;

    public Prize Award
    {
      get
      {
        return _award;
      }
      set
      {
        __isset.award = true;
        this._award = value;
      }
    }

    public Dictionary<Distance, RatingLadderOpponent> Opponents
    {
      get
      {
        return _opponents;
      }
      set
      {
        // The dictionary is stored by reference, so later changes made through the caller's
        // instance show up here and in Write.
        __isset.opponents = true;
        this._opponents = value;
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool award;
      public bool opponents;
      public bool raceTrack;
      public bool lastModified;
    }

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
            if (field.Type == TType.Struct) {
              Award = new Prize();
              Award.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any earlier one, so entries never accumulate across
                // repeated reads of this field.
                Opponents = new Dictionary<Distance, RatingLadderOpponent>();
                // The header's key and value types are not checked: every entry is read as an I32
                // key followed by a struct, for Count entries. A Count of 0 leaves an empty
                // dictionary that is still marked set.
                TMap _map18 = iprot.ReadMapBegin();
                for( int _i19 = 0; _i19 < _map18.Count; ++_i19)
                {
                  Distance _key20;
                  RatingLadderOpponent _val21;
                  _key20 = (Distance)iprot.ReadI32();
                  _val21 = new RatingLadderOpponent();
                  _val21.Read(iprot);
                  // Indexer assignment means a duplicate key in the stream overwrites the earlier
                  // entry instead of throwing. With Count 3 and one repeated key, the dictionary
                  // ends up with 2 entries.
                  Opponents[_key20] = _val21;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The int is cast to RaceTrack with no range check, so undeclared numbers are kept
              // as they are.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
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
      TStruct struc = new TStruct("RatingLadder");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Opponents != null && __isset.opponents) {
        field.Name = "opponents";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header announces Count entries with I32 keys and struct values, mirroring what
          // Read expects. The loop then writes exactly one key-value pair per dictionary key, in
          // the dictionary's enumeration order.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Opponents.Count));
          foreach (Distance _iter22 in Opponents.Keys)
          {
            // The Distance key goes out as its underlying int, the inverse of the cast in Read.
            oprot.WriteI32((int)_iter22);
            Opponents[_iter22].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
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
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      RatingLadder other = that as RatingLadder;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // The map is compared with TCollections.Equals rather than by dictionary reference. The
      // other fields follow the same rule as elsewhere: same flag, and equal values only when set.
      return ((__isset.award == other.__isset.award) && ((!__isset.award) || (System.Object.Equals(Award, other.Award))))
        && ((__isset.opponents == other.__isset.opponents) && ((!__isset.opponents) || (TCollections.Equals(Opponents, other.Opponents))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))))
        && ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))));
    }

    public override int GetHashCode() {
      unchecked {
        int hashcode = 0;
        hashcode = (hashcode * 397) ^ (__isset.award ? Award.GetHashCode() : 0);
        // The map's contribution comes from TCollections.GetHashCode, the counterpart of the
        // TCollections.Equals used in Equals. An unset map contributes 0.
        hashcode = (hashcode * 397) ^ (__isset.opponents ? TCollections.GetHashCode(Opponents) : 0);
        hashcode = (hashcode * 397) ^ (__isset.raceTrack ? RaceTrack.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.lastModified ? LastModified.GetHashCode() : 0);
        return hashcode;
      }
    }

    public override string ToString() {
      // This uses TStringBuilder rather than StringBuilder. The ICollection cast below selects its
      // collection overload of Append for the map.
      TStringBuilder __sb = new TStringBuilder("RatingLadder(");
      bool __first = true;
      if (Award != null && __isset.award) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Award: ");
        __sb.Append(Award== null ? "<null>" : Award.ToString());
      }
      if (Opponents != null && __isset.opponents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Opponents: ");
        __sb.Append((ICollection)Opponents);
      }
      if (__isset.raceTrack) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTrack: ");
        __sb.Append(RaceTrack);
      }
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
