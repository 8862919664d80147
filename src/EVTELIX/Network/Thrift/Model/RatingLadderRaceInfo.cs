/*
 * Holds a race offer's prize, entry bet, per-distance opponents and track, and moves them to and
 * from a Thrift protocol. Each property setter raises its matching flag in __isset. Read fills
 * fields through those setters, so every decoded field counts as present. Write, Equals,
 * GetHashCode and ToString consult the flags to decide which fields take part. Read accepts fields
 * in any order until the Stop marker and hands nested Prize and RatingLadderOpponent values to
 * their own Read. Write emits present fields in ID order 1 to 4 and then a Stop marker.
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
  /// <summary>
  /// Race offer: award prize (ID 1), entry bet (ID 2), opponents keyed by Distance (ID 3) and track
  /// (ID 4).
  /// </summary>
  [Serializable]
  public class RatingLadderRaceInfo : TBase
  {
    private Prize _award;
    private int _betInFunds;
    private Dictionary<Distance, RatingLadderOpponent> _opponents;
    private RaceTrack _raceTrack;

    /// <summary>
    /// Presence flags, one per field. Only the setters touch them, and nothing in this class clears
    /// them. Assigning null to Award or Opponents therefore leaves the flag true, while Write and
    /// ToString still leave the null value out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool award;
      public bool betInFunds;
      public bool opponents;
      public bool raceTrack;
    }

    public RatingLadderRaceInfo() {
    }

    public Prize Award {
      get {
        return _award;
      }
      set {
        __isset.award = true;
        this._award = value;
      }
    }

    /// <summary>
    /// The bet travels as a signed 32-bit integer.
    /// </summary>
    public int BetInFunds {
      get {
        return _betInFunds;
      }
      set {
        __isset.betInFunds = true;
        this._betInFunds = value;
      }
    }

    public Dictionary<Distance, RatingLadderOpponent> Opponents {
      get {
        return _opponents;
      }
      set {
        __isset.opponents = true;
        this._opponents = value;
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

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker ends this struct. Without the break the loop would go on reading headers
        // that belong to whatever follows the struct.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A fresh Prize replaces any earlier one before reading, so a second field 1 in the
            // same message overwrites the first rather than merging into it.
            if (field.Type == TType.Struct) {
              Award = new Prize();
              Award.Read(iprot);
            } else { 
              // Skip consumes the whole value of the unexpected type, so the next ReadFieldBegin
              // starts on a field header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              BetInFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Map) {
              {
                // Each read replaces the whole dictionary rather than merging into the old one.
                // The flag is set even when the map count is 0.
                Opponents = new Dictionary<Distance, RatingLadderOpponent>();
                TMap _map40 = iprot.ReadMapBegin();
                for( int _i41 = 0; _i41 < _map40.Count; ++_i41)
                {
                  Distance _key42;
                  RatingLadderOpponent _val43;
                  // The key is cast straight from the wire integer, so an unnamed Distance value
                  // is kept as a plain number without error.
                  _key42 = (Distance)iprot.ReadI32();
                  _val43 = new RatingLadderOpponent();
                  _val43.Read(iprot);
                  // The indexer assigns rather than adds, so a repeated key keeps the last value
                  // instead of throwing.
                  Opponents[_key42] = _val43;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              // As with map keys, any integer is accepted as a RaceTrack value.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every handled or skipped field, keeping the begin/end calls paired for
        // protocols that track nesting.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RatingLadderRaceInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Reference-typed fields need both a non-null value and a raised flag. BetInFunds and
      // RaceTrack below need only the flag, because value types cannot be null.
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.betInFunds) {
        field.Name = "betInFunds";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BetInFunds);
        oprot.WriteFieldEnd();
      }
      if (Opponents != null && __isset.opponents) {
        field.Name = "opponents";
        field.Type = TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The declared count is Opponents.Count. It must equal the number of entries written
          // below, or the reader falls out of step.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Opponents.Count));
          foreach (Distance _iter44 in Opponents.Keys)
          {
            // Keys go out as their underlying integer, the same form Read casts back. A key with
            // no named Distance value therefore round-trips unchanged.
            oprot.WriteI32((int)_iter44);
            // Every value in the dictionary must be non-null, because Write is called on it
            // directly.
            Opponents[_iter44].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RatingLadderRaceInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // A field matches only when both flags agree and, if set, both values agree. Opponents is
      // compared through TCollections.Equals, which compares the dictionaries' contents instead of
      // calling Object.Equals on them.
      return ((__isset.award == other.__isset.award) && ((!__isset.award) || (global::System.Object.Equals(Award, other.Award))))
        && ((__isset.betInFunds == other.__isset.betInFunds) && ((!__isset.betInFunds) || (global::System.Object.Equals(BetInFunds, other.BetInFunds))))
        && ((__isset.opponents == other.__isset.opponents) && ((!__isset.opponents) || (TCollections.Equals(Opponents, other.Opponents))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (global::System.Object.Equals(RaceTrack, other.RaceTrack))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Fields fold in ID order with multiplier 397, and unset ones add 0. Example: only
        // BetInFunds = 5 set gives 0 after Award, then 0*397 ^ 5 = 5, then 5*397 = 1985, then
        // 1985*397 = 788045.
        hashcode = (hashcode * 397) ^ ((__isset.award && Award != null) ? Award.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.betInFunds) ? BetInFunds.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.opponents) ? TCollections.GetHashCode(Opponents) : 0);
        hashcode = (hashcode * 397) ^ ((__isset.raceTrack) ? RaceTrack.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      // Fields are appended in ID order, each preceded by its property name. A message with
      // nothing present prints as just the opening text and ")".
      var sb = new TStringBuilder("RatingLadderRaceInfo(");
      bool __first = true;
      if (Award != null && __isset.award) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Award: ");
        sb.Append(Award== null ? "<null>" : Award.ToString());
      }
      if (__isset.betInFunds) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("BetInFunds: ");
        sb.Append(BetInFunds);
      }
      if (Opponents != null && __isset.opponents) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Opponents: ");
        sb.Append((ICollection)Opponents);
      }
      if (__isset.raceTrack) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("RaceTrack: ");
        sb.Append(RaceTrack);
      }
      sb.Append(")");
      return sb.ToString();
    }
  }
}
