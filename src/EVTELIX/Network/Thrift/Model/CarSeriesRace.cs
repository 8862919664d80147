/*
 * Describes one race of a series as a Thrift struct with field IDs 1 to 3: a prize, an opponent
 * and a track code. Read and Write recurse into the prize and opponent structures through their
 * own methods, so a series holding a list of these races is handled in one pass. Setters raise
 * __isset flags, which decide which fields are written, compared, hashed and printed.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CarSeriesRace : TBase
  {
    private Prize _award;
    private ShortOpponentGame _opponent;
    private RaceTrack _raceTrack;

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

    public ShortOpponentGame Opponent
    {
      get
      {
        return _opponent;
      }
      set
      {
        __isset.opponent = true;
        this._opponent = value;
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool award;
      public bool opponent;
      public bool raceTrack;
    }

    /// <summary>
    /// Reads until Stop. The two struct fields each get a fresh instance, and the track arrives as
    /// a 32-bit integer cast to RaceTrack. Mismatched wire types and unknown IDs are skipped, which
    /// leaves that property and its flag as they were.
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
            if (field.Type == TType.Struct) {
              Award = new Prize();
              Award.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              this.Opponent = new ShortOpponentGame();
              this.Opponent.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              this.RaceTrack = (RaceTrack)iprot.ReadI32();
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
    /// Writes the prize and opponent only when they are both flagged and non-null, and the track
    /// whenever it is flagged. The Stop marker then closes the struct.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeriesRace");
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
      if (this.Opponent != null && __isset.opponent) {
        field.Name = "opponent";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        this.Opponent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)this.RaceTrack);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Flags are compared before values. So two races with equal Award and Opponent, where only one
    /// has RaceTrack set, are unequal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarSeriesRace;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.award == other.__isset.award) && ((!__isset.award) || (System.Object.Equals(Award, other.Award))))
        && ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(this.Opponent, other.Opponent))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(this.RaceTrack, other.RaceTrack))));
    }

    /// <summary>
    /// Null or unset structs contribute 0. With only RaceTrack set, the first two steps leave 0, so
    /// the result is 0*397 ^ h, which is just the track's hash h.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.award || Award == null) ? (0) : Award.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.opponent || this.Opponent == null) ? (0) : this.Opponent.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.raceTrack) ? (0) : this.RaceTrack.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Entries appear in ID order, separated by commas. With no field set the output is
    /// "CarSeriesRace()".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarSeriesRace(");
      bool __first = true;
      if (Award != null && __isset.award) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Award: ");
        __sb.Append(Award== null ? "<null>" : Award.ToString());
      }
      if (this.Opponent != null && __isset.opponent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Opponent: ");
        __sb.Append(this.Opponent== null ? "<null>" : this.Opponent.ToString());
      }
      if (__isset.raceTrack) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTrack: ");
        __sb.Append(this.RaceTrack);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
