/*
 * Defines three Thrift structs: RaceCache, its list element RaceCacheCostAndAward, and
 * RaceCacheSigned, which carries a RaceCache as raw bytes next to a signature byte array. Each
 * class keeps an Isset struct of presence flags, and the property setters turn those flags on.
 * Read fills fields through the setters, so every decoded field counts as set. Write, Equals,
 * GetHashCode and ToString all consult the same flags, so a field that was never assigned is
 * neither sent nor compared. RaceCacheSigned decodes its byte array into a RaceCache only when
 * RaceCacheObject is first read, then keeps that decoded object.
 */
using System;
using Thrift;
using Thrift.Collections;

using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Nine optional fields with wire IDs 1 to 9; the ID and wire type used for a field in Read must
  /// match those used in Write, or a round trip through the protocol drops the value.
  /// </summary>
  [Serializable]
  public class RaceCache : TBase
  {
    /// <summary>
    /// A backing value counts as present only once its flag in __isset is true, which happens
    /// through the property setter, including when Read calls it.
    /// </summary>
    private long _timestamp;
    private int _fundsAward;
    private int _totalRaceCost;
    private int _teamPoints;
    private bool _blueprint;
    /// <summary>
    /// Sent as a Thrift set of I32 values; stays null until it is assigned or read.
    /// </summary>
    private THashSet<CarBooster> _useCarBoosters;
    private CarDetails _playerCarDetails;
    private OpponentSelection _opponentSelection;
    /// <summary>
    /// Sent as a Thrift list of nested RaceCacheCostAndAward structs.
    /// </summary>
    private List<RaceCacheCostAndAward> _raceAwards;

    /// <summary>
    /// All flags start false, so a newly constructed RaceCache writes an empty struct and equals
    /// any other instance that has no fields set.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool timestamp;
      public bool fundsAward;
      public bool totalRaceCost;
      public bool teamPoints;
      public bool blueprint;
      public bool useCarBoosters;
      public bool playerCarDetails;
      public bool opponentSelection;
      public bool raceAwards;
    }

    public RaceCache() {
    }

    public long Timestamp
    {
      get
      {
        return _timestamp;
      }
      set
      {
        // The flag is set whatever the value, so Timestamp = 0 still makes Write emit field 1 with
        // value 0 and makes Equals compare it.
        __isset.timestamp = true;
        this._timestamp = value;
      }
    }

    public int FundsAward
    {
      get
      {
        return _fundsAward;
      }
      set
      {
        __isset.fundsAward = true;
        this._fundsAward = value;
      }
    }

    public int TotalRaceCost
    {
      get
      {
        return _totalRaceCost;
      }
      set
      {
        __isset.totalRaceCost = true;
        this._totalRaceCost = value;
      }
    }

    public int TeamPoints
    {
      get
      {
        return _teamPoints;
      }
      set
      {
        __isset.teamPoints = true;
        this._teamPoints = value;
      }
    }

    public bool Blueprint
    {
      get
      {
        return _blueprint;
      }
      set
      {
        __isset.blueprint = true;
        this._blueprint = value;
      }
    }

    /// <summary>
    /// Assigning null still marks the field present; Write and ToString then skip it because of
    /// their null checks, but Equals treats it as set.
    /// </summary>
    public THashSet<CarBooster> UseCarBoosters
    {
      get
      {
        return _useCarBoosters;
      }
      set
      {
        __isset.useCarBoosters = true;
        this._useCarBoosters = value;
      }
    }

    public CarDetails PlayerCarDetails
    {
      get
      {
        return _playerCarDetails;
      }
      set
      {
        __isset.playerCarDetails = true;
        this._playerCarDetails = value;
      }
    }

    public OpponentSelection OpponentSelection
    {
      get
      {
        return _opponentSelection;
      }
      set
      {
        __isset.opponentSelection = true;
        this._opponentSelection = value;
      }
    }

    public List<RaceCacheCostAndAward> RaceAwards
    {
      get
      {
        return _raceAwards;
      }
      set
      {
        __isset.raceAwards = true;
        this._raceAwards = value;
      }
    }

    /// <summary>
    /// Public and mutable, so code outside the setters can raise or clear a flag directly; that
    /// changes what Write emits and what Equals compares without touching the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Loops over incoming fields until the Stop marker. A known ID with the expected wire type
    /// goes through its property setter. A known ID with a different type, or an unknown ID, is
    /// skipped, so input with extra or retyped fields still parses. Fields missing from the input
    /// keep their earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // The type is tested before the ID because the Stop marker has no meaningful ID.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I64) {
              Timestamp = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              FundsAward = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TotalRaceCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              TeamPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              Blueprint = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Set) {
              {
                // Any earlier set is replaced. The loop reads exactly the count from the set
                // header; a count of 0 leaves an empty set that is still marked present, and
                // duplicate values collapse into one entry.
                UseCarBoosters = new THashSet<CarBooster>();
                TSet _set58 = iprot.ReadSetBegin();
                for( int _i59 = 0; _i59 < _set58.Count; ++_i59)
                {
                  CarBooster _elem60;
                  // Each element is read as a 32-bit integer and cast to CarBooster; Write does
                  // the reverse cast.
                  _elem60 = (CarBooster)iprot.ReadI32();
                  UseCarBoosters.Add(_elem60);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              // The nested struct reads itself from the same protocol and consumes input up to its
              // own stop marker, so the outer loop resumes at the next field of RaceCache.
              PlayerCarDetails = new CarDetails();
              PlayerCarDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              OpponentSelection = new OpponentSelection();
              OpponentSelection.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                // Replaces any earlier list and appends elements in wire order; for example, a
                // header count of 2 reads two nested structs, one after the other.
                RaceAwards = new List<RaceCacheCostAndAward>();
                TList _list61 = iprot.ReadListBegin();
                for( int _i62 = 0; _i62 < _list61.Count; ++_i62)
                {
                  RaceCacheCostAndAward _elem63;
                  _elem63 = new RaceCacheCostAndAward();
                  _elem63 = new RaceCacheCostAndAward();
                  _elem63.Read(iprot);
                  RaceAwards.Add(_elem63);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, skipped ones included, so begin and end calls on the protocol
        // stay paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits set fields in ID order, reusing one TField whose Name, Type and ID are overwritten
    /// before each WriteFieldBegin. The closing WriteFieldStop is what ends the field loop in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceCache");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.timestamp) {
        field.Name = "timestamp";
        field.Type = TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Timestamp);
        oprot.WriteFieldEnd();
      }
      if (__isset.fundsAward) {
        field.Name = "fundsAward";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FundsAward);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalRaceCost) {
        field.Name = "totalRaceCost";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalRaceCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamPoints) {
        field.Name = "teamPoints";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprint) {
        field.Name = "blueprint";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Blueprint);
        oprot.WriteFieldEnd();
      }
      // Fields of container or struct type also need a non-null value, so a set flag paired with
      // null is left out of the output rather than causing a throw.
      if (UseCarBoosters != null && __isset.useCarBoosters) {
        field.Name = "useCarBoosters";
        field.Type = TType.Set;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header count must equal the number of values written after it, or a reader falls
          // out of step; with three boosters, the header says 3 and three WriteI32 calls follow.
          oprot.WriteSetBegin(new TSet(TType.I32, UseCarBoosters.Count));
          foreach (CarBooster _iter64 in UseCarBoosters)
          {
            oprot.WriteI32((int)_iter64);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        field.Name = "playerCarDetails";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        PlayerCarDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentSelection != null && __isset.opponentSelection) {
        field.Name = "opponentSelection";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        OpponentSelection.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RaceAwards != null && __isset.raceAwards) {
        field.Name = "raceAwards";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements, and each element writes its own field stop,
          // which its Read relies on.
          oprot.WriteListBegin(new TList(TType.Struct, RaceAwards.Count));
          foreach (RaceCacheCostAndAward _iter65 in RaceAwards)
          {
            _iter65.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal only when every field has the same presence flag and, where present,
    /// an equal value; values behind unset flags are ignored, so two instances with fundsAward
    /// unset but different stored funds still compare equal. Sets and lists go through
    /// TCollections.Equals, and nested structs through their own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RaceCache;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return ((__isset.timestamp == other.__isset.timestamp) && ((!__isset.timestamp) || (System.Object.Equals(Timestamp, other.Timestamp))))
        && ((__isset.fundsAward == other.__isset.fundsAward) && ((!__isset.fundsAward) || (System.Object.Equals(FundsAward, other.FundsAward))))
        && ((__isset.totalRaceCost == other.__isset.totalRaceCost) && ((!__isset.totalRaceCost) || (System.Object.Equals(TotalRaceCost, other.TotalRaceCost))))
        && ((__isset.teamPoints == other.__isset.teamPoints) && ((!__isset.teamPoints) || (System.Object.Equals(TeamPoints, other.TeamPoints))))
        && ((__isset.blueprint == other.__isset.blueprint) && ((!__isset.blueprint) || (System.Object.Equals(Blueprint, other.Blueprint))))
        && ((__isset.useCarBoosters == other.__isset.useCarBoosters) && ((!__isset.useCarBoosters) || (TCollections.Equals(UseCarBoosters, other.UseCarBoosters))))
        && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
        && ((__isset.opponentSelection == other.__isset.opponentSelection) && ((!__isset.opponentSelection) || (System.Object.Equals(OpponentSelection, other.OpponentSelection))))
        && ((__isset.raceAwards == other.__isset.raceAwards) && ((!__isset.raceAwards) || (TCollections.Equals(RaceAwards, other.RaceAwards))));
    }

    /// <summary>
    /// Folds the fields in ID order as hash * 397 XOR field hash, with 0 for unset fields, so
    /// values Equals ignores cannot change the hash. If only Timestamp is set, the first step gives
    /// its hash h, and each of the eight later steps multiplies by 397, so the result is h * 397^8
    /// wrapped to 32 bits; unchecked makes that wrap silent.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (__isset.timestamp ? Timestamp.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.fundsAward ? FundsAward.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.totalRaceCost ? TotalRaceCost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.teamPoints ? TeamPoints.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.blueprint ? Blueprint.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.useCarBoosters ? TCollections.GetHashCode(UseCarBoosters) : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerCarDetails ? PlayerCarDetails.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.opponentSelection ? OpponentSelection.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.raceAwards ? TCollections.GetHashCode(RaceAwards) : 0);
      }
      return hashcode;
    }

    /// <summary>
    /// Produces "RaceCache(" followed by "Name: value" pairs for the present fields and a closing
    /// ")"; with only FundsAward = 5 and TeamPoints = 2 set, the result is "RaceCache(FundsAward:
    /// 5, TeamPoints: 2)".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RaceCache(");
      // Keeps the ", " separator off the first pair that is printed.
      bool __first = true;
      if (__isset.timestamp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timestamp: ");
        __sb.Append(Timestamp);
      }
      if (__isset.fundsAward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FundsAward: ");
        __sb.Append(FundsAward);
      }
      if (__isset.totalRaceCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TotalRaceCost: ");
        __sb.Append(TotalRaceCost);
      }
      if (__isset.teamPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamPoints: ");
        __sb.Append(TeamPoints);
      }
      if (__isset.blueprint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Blueprint: ");
        __sb.Append(Blueprint);
      }
      if (UseCarBoosters != null && __isset.useCarBoosters) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UseCarBoosters: ");
        __sb.Append(UseCarBoosters);
      }
      // The outer test already rules out null, so the "<null>" branch inside is never taken here.
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        if(!__first) { __sb.Append(", ");        }
        __first = false;
        __sb.Append("PlayerCarDetails: ");
        __sb.Append(PlayerCarDetails== null ? "<null>" : PlayerCarDetails.ToString());
      }
      if (OpponentSelection != null && __isset.opponentSelection) {
        if(!__first) { __sb.Append(", ");        }
        __first = false;
        __sb.Append("OpponentSelection: ");
        __sb.Append(OpponentSelection== null ? "<null>" : OpponentSelection.ToString());
      }
      if (RaceAwards != null && __isset.raceAwards) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceAwards: ");
        __sb.Append(RaceAwards);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Element type of RaceCache.RaceAwards. Its four fields carry names and types like RaceCache
  /// fields 2 to 5 but are numbered 1 to 4, so the IDs differ between the two structs.
  /// </summary>
  [Serializable]
  public class RaceCacheCostAndAward : TBase
  {
    private int _fundsAward;
    private int _totalRaceCost;
    private int _teamPoints;
    private bool _blueprint;

    [Serializable]
    public struct Isset {
      public bool fundsAward;
      public bool totalRaceCost;
      public bool teamPoints;
      public bool blueprint;
    }

    /// <summary>
    /// No flags are set, so this instance writes an empty struct until its properties are assigned.
    /// </summary>
    public RaceCacheCostAndAward() {
    }

    public int FundsAward
    {
      get
      {
        return _fundsAward;
      }
      set
      {
        __isset.fundsAward = true;
        this._fundsAward = value;
      }
    }

    public int TotalRaceCost
    {
      get
      {
        return _totalRaceCost;
      }
      set
      {
        __isset.totalRaceCost = true;
        this._totalRaceCost = value;
      }
    }

    public int TeamPoints
    {
      get
      {
        return _teamPoints;
      }
      set
      {
        __isset.teamPoints = true;
        this._teamPoints = value;
      }
    }

    public bool Blueprint
    {
      get
      {
        return _blueprint;
      }
      set
      {
        __isset.blueprint = true;
        this._blueprint = value;
      }
    }

    public Isset __isset;

    /// <summary>
    /// Same read loop as RaceCache: matching ID and type go through the setter, and anything else
    /// is skipped; it returns after the stop marker, leaving the protocol at the next element of
    /// the enclosing list.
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
              FundsAward = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              TotalRaceCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TeamPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              Blueprint = iprot.ReadBool();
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
    /// All four fields are value types, so only the presence flag decides whether a field is
    /// written, and no null check is needed.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceCacheCostAndAward");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.fundsAward) {
        field.Name = "fundsAward";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FundsAward);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalRaceCost) {
        field.Name = "totalRaceCost";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalRaceCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamPoints) {
        field.Name = "teamPoints";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprint) {
        field.Name = "blueprint";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Blueprint);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when all four presence flags match and every present value is equal; values behind
    /// unset flags do not matter.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RaceCacheCostAndAward;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return ((__isset.fundsAward == other.__isset.fundsAward) && ((!__isset.fundsAward) || (System.Object.Equals(FundsAward, other.FundsAward))))
        && ((__isset.totalRaceCost == other.__isset.totalRaceCost) && ((!__isset.totalRaceCost) || (System.Object.Equals(TotalRaceCost, other.TotalRaceCost))))
        && ((__isset.teamPoints == other.__isset.teamPoints) && ((!__isset.teamPoints) || (System.Object.Equals(TeamPoints, other.TeamPoints))))
        && ((__isset.blueprint == other.__isset.blueprint) && ((!__isset.blueprint) || (System.Object.Equals(Blueprint, other.Blueprint))));
    }

    /// <summary>
    /// Same 397-multiply and XOR fold as RaceCache, over four fields; with every flag unset, the
    /// result is 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (__isset.fundsAward ? FundsAward.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.totalRaceCost ? TotalRaceCost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.teamPoints ? TeamPoints.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.blueprint ? Blueprint.GetHashCode() : 0);
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the present fields, in ID order; with nothing set, the output is
    /// "RaceCacheCostAndAward()".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RaceCacheCostAndAward(");
      bool __first = true;
      if (__isset.fundsAward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FundsAward: ");
        __sb.Append(FundsAward);
      }
      if (__isset.totalRaceCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TotalRaceCost: ");
        __sb.Append(TotalRaceCost);
      }
      if (__isset.teamPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamPoints: ");
        __sb.Append(TeamPoints);
      }
      if (__isset.blueprint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Blueprint: ");
        __sb.Append(Blueprint);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Holds a RaceCache in serialized form as field 1 and a signature as field 2, both as Thrift
  /// binary.
  /// </summary>
  [Serializable]
  public class RaceCacheSigned : TBase
  {
    /// <summary>
    /// Filled by the RaceCacheObject getter; once it is non-null, it is returned as is on later
    /// reads.
    /// </summary>
    private RaceCache raceCacheObject;
    private byte[] _raceCache;
    private byte[] _signature;

    [Serializable]
    public struct Isset {
      public bool raceCache;
      public bool signature;
    }

    public RaceCacheSigned() {
    }

    /// <summary>
    /// The property is named RaceCache and holds bytes, so inside this class the bare name
    /// RaceCache refers to this property, and the struct type has to be written fully qualified, as
    /// RaceCacheObject does.
    /// </summary>
    public byte[] RaceCache
    {
      get
      {
        return _raceCache;
      }
      set
      {
        __isset.raceCache = true;
        this._raceCache = value;
      }
    }

    public byte[] Signature
    {
      get
      {
        return _signature;
      }
      set
      {
        __isset.signature = true;
        this._signature = value;
      }
    }

    public Isset __isset;

    /// <summary>
    /// Reads both byte arrays through their setters, so each one that arrives is flagged present;
    /// other IDs and mismatched types are skipped.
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
            // Thrift carries binary data with the String wire type, so that is the type both Read
            // and Write use for these fields.
            if (field.Type == TType.String) {
              RaceCache = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Signature = iprot.ReadBinary();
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
    /// A byte array is written only when it is flagged and non-null; with neither one set, the
    /// output is an empty struct followed only by the field stop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceCacheSigned");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (RaceCache != null && __isset.raceCache) {
        field.Name = "raceCache";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(RaceCache);
        oprot.WriteFieldEnd();
      }
      if (Signature != null && __isset.signature) {
        field.Name = "signature";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Signature);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RaceCacheSigned;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // Follows the same rule as the other classes: presence flags must match, and values are
      // compared only where present.
      return ((__isset.raceCache == other.__isset.raceCache) && ((!__isset.raceCache) || (System.Object.Equals(RaceCache, other.RaceCache))))
        && ((__isset.signature == other.__isset.signature) && ((!__isset.signature) || (System.Object.Equals(Signature, other.Signature))));
    }

    /// <summary>
    /// Folds the two arrays' own hash codes in field order, using 0 for any field that is not set.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (__isset.raceCache ? RaceCache.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.signature ? Signature.GetHashCode() : 0);
      }
      return hashcode;
    }

    /// <summary>
    /// Prints "RaceCacheSigned(" followed by the present arrays, each appended directly through
    /// TStringBuilder, then ")".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RaceCacheSigned(");
      bool __first = true;
      if (RaceCache != null && __isset.raceCache) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceCache: ");
        __sb.Append(RaceCache);
      }
      if (Signature != null && __isset.signature) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Signature: ");
        __sb.Append(Signature);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Decodes the RaceCache bytes through N2O.Util.Serialization.ReadCompactThrift the first time
    /// it is read while the bytes are flagged present, then returns that same object. If RaceCache
    /// was never assigned or read, it returns null every time and decodes nothing.
    /// </summary>
    public EVTELIX.Network.Thrift.Model.RaceCache RaceCacheObject { 
      get {
        if(raceCacheObject == null && __isset.raceCache)
        {
          raceCacheObject = N2O.Util.Serialization.ReadCompactThrift<EVTELIX.Network.Thrift.Model.RaceCache>(RaceCache);
        }
        return raceCacheObject;
      }
    }
  }
}
